// Stand-in for the app server that the client library talks to: the real server can't be had
// here. It serves, over HttpListener and in memory, only the calls the library makes: version,
// login, logout, {class}/load, {class}/applyUpdates, {query}/runQuery and
// invoice/getNextInvoiceNumber. schema.json holds each class's metaData and each query's aliases.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace AppServer.StandIn
{
    /// <summary>
    /// A refused call: its code and text go back as resultcode and resulttext.
    /// </summary>
    public class Refusal : Exception
    {
        public int Code { get; }

        public Refusal(int code, string message) : base(message)
        {
            Code = code;
        }
    }

    public partial class Server : IDisposable
    {
        public const string Version = "4.09.00.016";

        public const int Code_BadRequest = 1;
        public const int Code_LoginFailed = 2;
        public const int Code_NoSession = 3;
        public const int Code_NotFound = 4;
        public const int Code_UnknownCall = 5;

        private readonly HttpListener listener = new HttpListener();
        private readonly string basePath;
        private readonly JObject classes;
        private readonly JObject queries;
        private readonly Dictionary<string, JArray> records = new Dictionary<string, JArray>();
        private readonly Dictionary<string, long> lastKeys = new Dictionary<string, long>();
        private readonly HashSet<string> sessions = new HashSet<string>();

        /// <summary>
        /// Serves on the loopback base URL and starts holding one userProfile record for the
        /// given account.
        /// </summary>
        public Server(string baseURL, string loginName, string password)
        {
            listener.Prefixes.Add(baseURL);
            basePath = new Uri(baseURL).AbsolutePath;
            using (var stream = typeof(Server).Assembly.GetManifestResourceStream("schema.json"))
            using (var reader = new StreamReader(stream))
            {
                JObject schema = JObject.Parse(reader.ReadToEnd());
                classes = (JObject)schema["classes"];
                queries = (JObject)schema["queries"];
            }
            foreach (JProperty cls in classes.Properties())
                records[cls.Name] = new JArray();
            var account = new JObject
            {
                { "loginName", loginName },
                { "loginpassword", password },
                { "userName", loginName },
            };
            ApplyRows("userProfile", "userProfile", Fields("userProfile"), records["userProfile"], null,
                new JArray(new JObject { { "insert", account } }));
        }

        public void Start()
        {
            listener.Start();
            Task.Run(Serve);
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Reply(context));
            }
        }

        private void Reply(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Substring(basePath.Length);
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string text, contentType = "application/json";
            if (path == "version")
            {
                text = Version;
                contentType = "text/plain";
            }
            else
            {
                JObject result;
                try
                {
                    lock (records)
                        result = Call(path, string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body));
                    result.AddFirst(new JProperty("resulttext", ""));
                    result.AddFirst(new JProperty("resultcode", 0));
                }
                catch (Exception e)
                {
                    result = new JObject
                    {
                        { "resultcode", e is Refusal refusal ? refusal.Code : Code_BadRequest },
                        { "resulttext", e.Message },
                    };
                }
                text = new JObject { { "result", result } }.ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Runs one call, given as "module" or "module/method", and gives what goes under "result".
        /// </summary>
        private JObject Call(string path, JObject parameters)
        {
            string[] parts = path.Split('/');
            string module = parts[0], method = parts.Length > 1 ? parts[1] : "";
            if (module == "login")
                return Login(parameters);
            string sessionID = (string)parameters["SessionID"];
            if (sessionID == null || !sessions.Contains(sessionID))
                throw new Refusal(Code_NoSession, "Not logged in: unknown or ended SessionID");
            if (module == "logout")
            {
                sessions.Remove(sessionID);
                return new JObject();
            }
            if (classes[module] != null && method == "load")
                return Load(module, parameters);
            if (classes[module] != null && method == "applyUpdates")
                return ApplyUpdates(module, parameters);
            if (module == "invoice" && method == "getNextInvoiceNumber")
                return NextInvoiceNumber(parameters);
            if (queries[module] != null && method == "runQuery")
                return RunQuery(module, (JObject)parameters["params"] ?? new JObject());
            throw new Refusal(Code_UnknownCall, "Unknown call: " + path);
        }

        private JObject Login(JObject parameters)
        {
            string username = (string)parameters["username"], password = (string)parameters["password"];
            if (!records["userProfile"].Any(user => (string)user["loginName"] == username
                                                    && (string)user["loginpassword"] == password))
                throw new Refusal(Code_LoginFailed, "Login refused: wrong user name or password");
            string sessionID = Guid.NewGuid().ToString("N");
            sessions.Add(sessionID);
            return new JObject { { "SessionID", sessionID } };
        }

        private JObject NextInvoiceNumber(JObject parameters)
        {
            string invoiceType = (string)parameters["invoiceType"];
            long? branchNo = (long?)parameters["branchNo"];
            long highest = 0;
            foreach (JObject invoice in records["invoice"])
            {
                if ((string)invoice["invoiceType_LinkCode"] == invoiceType
                    && (long?)invoice["branch_LinkNo"] == branchNo
                    && long.TryParse((string)invoice["invoiceNumber"], out long number))
                    highest = Math.Max(highest, number);
            }
            return new JObject { { "result", highest + 1 } };
        }
    }
}
