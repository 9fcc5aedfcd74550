// Stand-in for the app server that the client library talks to: the real server can't be had
// here. Usage: dotnet run --project stubs/AppServer -- <baseURL> <loginName> <password>
using System;
using System.Threading;

namespace AppServer.StandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: AppServer <baseURL> <loginName> <password>");
                Environment.Exit(2);
            }
            using var server = new Server(args[0], args[1], args[2]);
            server.Start();
            Console.WriteLine("App server stand-in listening on " + args[0] + " (records in memory only)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
