using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AppServer.StandIn;

namespace AppServer.Client.Tests
{
    /// <summary>
    /// Base of the tests that go through Session: each test gets the stand-in's server on a free
    /// loopback port, started in-process, and a Session logged in to it.
    /// </summary>
    public abstract class StandInTests : IAsyncLifetime
    {
        protected const string LoginName = "admin";
        protected const string Password = "secret";

        private Server server;

        protected Uri BaseURL { get; private set; }

        protected Session Session { get; private set; }

        protected static Uri FreeLoopbackURL()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new Uri("http://127.0.0.1:" + port + "/");
        }

        public async Task InitializeAsync()
        {
            BaseURL = FreeLoopbackURL();
            server = new Server(BaseURL.ToString(), LoginName, Password);
            server.Start();
            Session = new Session(BaseURL);
            await Session.Login(new NetworkCredential(LoginName, Password));
        }

        public Task DisposeAsync()
        {
            server.Dispose();
            return Task.CompletedTask;
        }
    }
}
