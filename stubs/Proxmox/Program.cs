// Stand-in for a Proxmox VE cluster: starts its HTTP API on this machine's loopback until stopped (Ctrl+C).
using System;
using System.Linq;
using System.Threading;

namespace Proxmox
{
    public static class Program
    {
        /// <summary>
        /// ProxmoxStandIn.exe port user@realm password node...: each node has the image storage local-lvm, the
        /// ISO storage local and the bridge vmbr0.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 4 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: ProxmoxStandIn.exe port user@realm password node...");
                return -1;
            }

            var cluster = new ProxmoxStandIn();
            cluster.Users[args[1]] = args[2];
            foreach (var name in args.Skip(3))
            {
                var node = cluster.AddNode(name);
                node.Storages.Add(new ProxmoxStandIn.Storage { Id = "local-lvm", Content = "images,rootdir" });
                node.Storages.Add(new ProxmoxStandIn.Storage { Id = "local", Content = "iso,vztmpl,backup" });
                node.Bridges.Add("vmbr0");
            }

            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            using (cluster.Start(port))
            {
                Console.WriteLine($"Proxmox stand-in listening at http://127.0.0.1:{port}/api2/json/");
                stopped.WaitOne();
            }
            return 0;
        }
    }
}
