using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using AppServer.StandIn;
using Newtonsoft.Json.Linq;

namespace AppServer.Client.Tests
{
    public class SessionTests : StandInTests
    {
        [Fact]
        public async Task VersionLoginAndLogout()
        {
            // A Session separate from the base class's logged-in one, so the whole cycle of
            // version, login and logout is seen from the start.
            var session = new Session(BaseURL);
            Assert.Equal(Server.Version, await session.Version());

            await session.Login(new System.Net.NetworkCredential(LoginName, Password));
            Assert.False(string.IsNullOrEmpty(session.SessionID));
            await session.Logout();
            // After a logout the ID is the empty string, unlike a failed login, which leaves it
            // null.
            Assert.Equal("", session.SessionID);
        }

        /// <summary>
        /// Answers the next requests on a free loopback URL with the given replies, in turn; a null
        /// content type sends no Content-Type header.
        /// </summary>
        private static Task Reply(out Uri url, params (string ContentType, string Text)[] replies)
        {
            url = FreeLoopbackURL();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url.ToString());
            // The listener starts here, before Task.Run, so it already accepts connections when
            // the caller's first request goes out.
            listener.Start();
            return Task.Run(async () =>
            {
                // The using disposes the listener after the last reply, or as soon as a write
                // throws.
                using (listener)
                    foreach (var (contentType, text) in replies)
                    {
                        // Each reply waits for exactly one request, in order, so the awaited task
                        // only completes if the client sends as many requests as there are
                        // replies.
                        var context = await listener.GetContextAsync();
                        if (contentType != null)
                            context.Response.ContentType = contentType;
                        await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(text));
                        // Closing the response ends the body, letting the client finish reading
                        // it.
                        context.Response.Close();
                    }
            });
        }

        [Fact]
        public async Task LoginRefusesAnOlderServer()
        {
            // Only the version reply is queued: the refusal comes after the version request, so no
            // login request follows.
            Task reply = Reply(out Uri url, ("text/plain", "4.09.00.015"));

            // xUnit matches the exact type here, so this expects a plain Exception, not an
            // AppServerException.
            var e = await Assert.ThrowsAsync<Exception>(
                () => new Session(url).Login(new System.Net.NetworkCredential(LoginName, Password)));
            // The served version ends in 015, and the message must name 016.
            Assert.Contains("4.09.00.016", e.Message);
            await reply;
        }

        [Fact]
        public async Task RepliesWithACharsetOrNoContentTypeAreRead()
        {
            // The first reply, with no Content-Type, answers the version request; the second, with
            // a charset parameter, answers the login and carries SessionID S1.
            Task reply = Reply(out Uri url, (null, Server.Version),
                ("application/json; charset=utf-8", "{\"result\": {\"resultcode\": 0, \"resulttext\": \"\", \"SessionID\": \"S1\"}}"));

            var session = new Session(url);
            await session.Login(new System.Net.NetworkCredential(LoginName, Password));
            Assert.Equal("S1", session.SessionID);
            await reply;
        }

        [Fact]
        public async Task AWrongPasswordIsRefused()
        {
            var session = new Session(BaseURL);
            var e = await Assert.ThrowsAsync<AppServerException>(
                () => session.Login(new System.Net.NetworkCredential(LoginName, "wrong")));
            Assert.Equal(Server.Code_LoginFailed, e.ResultCode);
            Assert.Null(session.SessionID);
        }

        [Fact]
        public async Task ACallAfterLogoutIsRefused()
        {
            // The ID is kept because Logout clears it, and the call below sends the ended ID
            // explicitly.
            string ended = Session.SessionID;
            await Session.Logout();

            // Without the fourth argument, an error result is thrown as AppServerException.
            var e = await Assert.ThrowsAsync<AppServerException>(() => Session.GetWebResponse("activity", "load",
                new JObject { { Session.Literal_SessionID, ended }, { "recNo", -1 } }));
            Assert.Equal(Server.Code_NoSession, e.ResultCode);
        }

        [Fact]
        public async Task GenericLoadSaveAndSearch()
        {
            // Key -1 loads the structure, including the activity table, that the new row is added
            // to.
            DataSet dataset = (await Session.Load("activity", -1)).ResultDataset();
            DataRow row = dataset.Tables["activity"].NewRow();
            row[Activity.Field_ActivityNo] = -1L;
            row[Activity.Field_Subject] = "Generic";
            dataset.Tables["activity"].Rows.Add(row);
            // The Result parameter of the save reply holds the new record's key as a long.
            long key = (long)(await Session.Save("activity", dataset))[WebResponse.MethodParam_Result];
            // A dataset that was already saved gives null, as does a freshly loaded one left
            // untouched.
            Assert.Null(await Session.Save("activity", dataset));
            Assert.Null(await Session.Save("activity", (await Session.Load("activity", key)).ResultDataset()));

            WebResponse found = await Session.Search("activityQuery",
                new JObject { { ActivitySearch.Param_Subject, "Generic" } });
            Assert.Equal(key, Assert.Single(found.ResultDataset().Tables[0].Rows.Cast<DataRow>())[ActivitySearch.Col_ActivityNo]);

            // Key + 1 was never saved; with true as the fourth argument the error reply is
            // returned instead of thrown.
            WebResponse refused = await Session.GetWebResponse("activity", "load",
                new JObject { { Session.Literal_SessionID, Session.SessionID }, { "recNo", key + 1 } }, true);
            // Check(true) reports the error result as false; Check() with no argument throws it,
            // carrying the result code.
            Assert.False(refused.Check(true));
            Assert.Equal(Server.Code_NotFound, Assert.Throws<AppServerException>(() => { refused.Check(); }).ResultCode);
        }
    }
}
