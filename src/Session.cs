using System;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Pelririo.Trams.AppServer.Json;

namespace Pelririo.Trams.AppServer.Client
{
    /// <summary>
    /// Class representing a TramsAppServer session
    /// </summary>
    public class Session
    {
        #region Constants
        public const string MethodParam_NoMetadata = "noMetadata";

        public const string Literal_SessionID = "SessionID";
        #endregion Constants

        #region Fields
        private readonly Uri baseURL;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Constructor. For use in custom derivations of Session
        /// </summary>
        /// <param name="URL">Base URL of the Trams Application Server</param>
        public Session(Uri URL)
        {
            baseURL = URL;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the session identifier.
        /// </summary>
        public string SessionID { get; private set; }
        #endregion Properties

        #region API

        /// <summary>
        /// Starts a Login process and creates a new Trams session
        /// </summary>
        /// <param name="userCredentials">Credentials for the application or user logging in</param>
        /// <param name="appType">Integer corresponding to the type of application</param>
        /// <param name="accessKey">Access key required for API and External logins</param>
        /// <param name="appName">Name of the application logging in</param>
        public async Task<WebResponse> Login(NetworkCredential userCredentials, int appType = 0,
            string accessKey = "", string appName = "")
        {
            // The dotted parts are compared as numbers, so 4.10 is newer than 4.09.00.016.
            string version = await Version().ConfigureAwait(false);
            if (new System.Version(version) < new System.Version("4.09.00.016"))
            {
                throw new Exception("Minimum TramsAppServer version is 4.09.00.016");
            }

            var module = "login";
            var method = "";
            var parameters = new JObject();
            parameters.Add("username", userCredentials.UserName);
            parameters.Add("password", userCredentials.Password);
            parameters.Add("alias", userCredentials.Domain);
            parameters.Add("accessKey", accessKey);
            parameters.Add("appType", appType);
            parameters.Add("appName", appName);

            WebResponse response = await GetWebResponse(module, method, parameters).ConfigureAwait(false);

            // The session ID is set only when the login check passes, since GetWebResponse throws
            // on a non-zero result code.
            SessionID = (string) response[Literal_SessionID];
            return response;
        }
        /// <summary>
        /// Ends the Trams session
        /// </summary>

        public async Task<WebResponse> Logout()
        {
            var module = "logout";
            var method = "";
            var parameters = new JObject();
            parameters.Add(Literal_SessionID, SessionID);

            WebResponse response = await GetWebResponse(module, method, parameters).ConfigureAwait(false);

            // Cleared only when logout succeeds; a failure throws before this line and leaves the
            // ID set.
            SessionID = "";
            return response;
        }
        #endregion API
        #region Implementation

        /// <summary>
        /// Constructs an URL and uses POST to send the parameters and retrieve the response
        /// </summary>
        public async Task<WebResponse> GetWebResponse(string moduleName, string methodName, JObject JSONParams, bool overrideCheckResponse = false)
        {
            // A new HttpClient is created and disposed on every call.
            var client = new HttpClient();

            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            ByteArrayContent content = null;

            if(JSONParams != null)
            {
                 content = new ByteArrayContent(Encoding.UTF8.GetBytes(JSONParams.ToString())); 
                 content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            }


            var URLModuleName = String.IsNullOrEmpty(methodName)
                    ? FormattableString.Invariant($"{baseURL}{moduleName}")
                    : FormattableString.Invariant($"{baseURL}{moduleName}/{methodName}");

            HttpResponseMessage response = await client.PostAsync(URLModuleName, content).ConfigureAwait(false);

            client.Dispose();
            if (content != null)
            {
                content.Dispose();
            }

            var result = new WebResponse
            {
                Status  = response.StatusCode,
                TextResponse = await response.Content.ReadAsStringAsync().ConfigureAwait(false)
            };
            // Only the media type is compared, so "application/json; charset=utf-8" is parsed too.
            // A reply with no ContentType is left unparsed.
            if (!String.IsNullOrEmpty(result.TextResponse) && response.Content.Headers.ContentType?.MediaType == "application/json")
            {
                result.JsonResponse = JObject.Parse(result.TextResponse);
            }
         
            // The check throws AppServerException for non-zero codes, and throws a null reference
            // when the reply had no JSON.
            if (!overrideCheckResponse)
                result.Check(false);

            return result;
        }
        #endregion
        #region API CommonFunctionality
        /// <summary>
        /// Searches the requested entity
        /// </summary>
        /// <returns></returns>
        /// <param name="moduleName">Name of the module (activity, sequence)</param>
        /// <param name="queryParams">The parameters of the query</param>
        public async Task<WebResponse> Search(string moduleName, JObject queryParams)
        {
            const string method = "runQuery";
            var parameters = new JObject();
            parameters.Add(Literal_SessionID, SessionID);
            // The server is asked to wait 15, after which it may reply with code 7 and a requestID
            // that is then polled.
            parameters.Add("timeout", 15);
            parameters.Add("params", queryParams);

            // The replies are checked only after polling, so a 7 reaches the poll.
            WebResponse response = await GetWebResponse(moduleName, method, parameters, overrideCheckResponse: true).ConfigureAwait(false);
            if (response.ResultCode == 7) //Operation in progress, poll until it finishes
            {
                var requestID = (string) response["requestID"];
                while (response.ResultCode == 7)
                {
                    // Blocks the calling thread for five seconds between polls, and there is no
                    // limit on the number of polls.
                    Thread.Sleep(5000);
                    const string nextMethod = "checkRequestStatus";
                    var nextParameters = new JObject();
                    nextParameters.Add(Literal_SessionID, SessionID);
                    nextParameters.Add("requestID", requestID);

                    response =
                        await GetWebResponse(moduleName, nextMethod, nextParameters, overrideCheckResponse: true).ConfigureAwait(false);
                }
            }
            response.Check(false);
            return response;
        }

        /// <summary>
        /// Loads the requested entity by RecNo
        /// </summary>
        /// <returns></returns>
        /// <param name="moduleName">Name of the module (activity, sequence)</param>
        /// <param name="recNo">Record number.</param>
        /// <param name="noMetadata">If set to <c>true</c> only data is retrieved (no metadata)</param>
        public async Task<WebResponse> Load(string moduleName, long recNo, bool noMetadata = false)
        {
            var method = "load";
            var parameters = new JObject();
            parameters.Add(Literal_SessionID, SessionID);
            parameters.Add("recNo", recNo);
            parameters.Add(MethodParam_NoMetadata, noMetadata);

            // The server result is checked inside GetWebResponse, so the caller receives only
            // successful responses.
            WebResponse response = await GetWebResponse(moduleName, method, parameters).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Save entity changes defined by a JSON property
        /// </summary>
        /// <returns></returns>
        /// <param name="moduleName">Name of the module (activity, sequence)</param>
        /// <param name="deltaJSON">JSON Property representing a change dataset</param>
        public async Task<WebResponse> Save(string moduleName, JProperty deltaJSON)
        {
            var method = "applyUpdates";
            var parameters = new JObject();
            parameters.Add(Literal_SessionID, SessionID);
            parameters.Add(deltaJSON);

            WebResponse response = await GetWebResponse(moduleName, method, parameters).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Save entity changes defined by a dataset
        /// </summary>
        /// <returns></returns>
        /// <param name="moduleName">Name of the module (activity, sequence)</param>
        /// <param name="dataset">ADO.NET dataset</param>
        public async Task<WebResponse> Save(string moduleName, DataSet dataset)
        {
            // Returns null when the dataset is null or has no changes, and nothing is sent. After a
            // save the dataset's changes are accepted, so they are not sent again.
            WebResponse response = null;
            if (dataset != null)
            {
                if (dataset.HasChanges())
                {
                    JProperty deltaJson = JsonDataset.ChangesFromDataset(dataset);
                    response = await Save(moduleName, deltaJson).ConfigureAwait(false);
                    dataset.AcceptChanges();
                }
            }
            return response;
        }


        /// <summary>
        /// Calls Trams version method
        /// </summary>
        /// <returns>Returns Trams Version</returns>
        public async Task<string> Version()
        {
            const string method = "";
            const string module = "version";
            // The check is skipped because the version reply is plain text with no result code.
            WebResponse response = await GetWebResponse(module, method, null, true).ConfigureAwait(false);
            return response.TextResponse;
        }

        #endregion API CommonFunctionality
    }
}
