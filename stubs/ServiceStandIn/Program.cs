/*
 * Stand-in for the online servers of the service proxy (003): starts StandInServer on 127.0.0.1
 * at the port given as the first argument (default 8631) and serves until the process is ended.
 */
using System;
using System.Threading;

namespace ServiceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8631;
            using (StandInServer server = new StandInServer(port))
            {
                Console.WriteLine("ServiceStandIn listening on " + server.BaseUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
