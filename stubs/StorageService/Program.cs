// Stand-in for the storage service: starts it on this machine's loopback until stopped (Ctrl+C).
using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace StorageService
{
    public static class Program
    {
        /// <summary>
        /// StorageService.exe port user password [server host name...]: the group's servers, the
        /// first being the one started (by default this machine).
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: StorageService.exe port user password [server host name...]");
                return -1;
            }

            var servers = args.Skip(3).DefaultIfEmpty(Environment.MachineName).ToArray();
            var service = new StorageServicesStandIn(servers[0], new NetworkCredential(args[1], args[2]));
            foreach (var server in servers.Skip(1))
                service.AddServer(server, false);

            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            using (service.Start(port))
            {
                Console.WriteLine("Storage service stand-in listening at " + StorageServicesStandIn.Address(port));
                stopped.WaitOne();
            }
            return 0;
        }
    }
}
