// Stand-in for a Proxmox VE cluster, the hypervisor hosts whose HTTP API (api2/json) the Proxmox guest-OS
// template commands. The cluster is not rebuilt: this plain stand-in keeps its state in memory (users, nodes with
// their storages, disks and bridges, VMs with their settings and status, tasks), and answers from it the calls the
// template makes: log in for a ticket, list nodes, storages, disks, bridges and VMs, the next free VM id, create,
// start and reconfigure a VM, and read a task's status. Calls need the ticket's cookie, writes its CSRF token too;
// anything else is answered 501. VMs run nothing: a task ends at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Proxmox
{
    public class ProxmoxStandIn
    {
        private readonly Dictionary<string, string> _tickets = new Dictionary<string, string>();
        private int _taskNumber;

        public class Node
        {
            public string Name { get; set; }
            public bool Online { get; set; } = true;
            public List<Storage> Storages { get; } = new List<Storage>();
            public List<Disk> Disks { get; } = new List<Disk>();
            public List<string> Bridges { get; } = new List<string>();
        }

        public class Storage
        {
            public string Id { get; set; }
            /// <summary>Content types, comma separated (images, iso...).</summary>
            public string Content { get; set; }
            public bool Active { get; set; } = true;
        }

        public class Disk
        {
            public string DevPath { get; set; }
            public string ByIdLink { get; set; }
            /// <summary>What uses the disk (LVM, ZFS, partitions...), or null.</summary>
            public string Used { get; set; }
        }

        public class Vm
        {
            public int Id { get; set; }
            public string Node { get; set; }
            public string Status { get; set; } = "stopped";
            public Dictionary<string, string> Config { get; } = new Dictionary<string, string>();
        }

        /// <summary>Passwords by user@realm.</summary>
        public Dictionary<string, string> Users { get; } = new Dictionary<string, string>();
        public List<Node> Nodes { get; } = new List<Node>();
        public List<Vm> Vms { get; } = new List<Vm>();
        /// <summary>Every request, as method and path with query.</summary>
        public List<string> Requests { get; } = new List<string>();

        public Node AddNode(string name)
        {
            var node = new Node { Name = name };
            Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Answers at http://127.0.0.1:port/api2/json/ until disposed.
        /// </summary>
        public IDisposable Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/api2/json/");
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    Serve(context);
                }
            });
            return listener;
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var form = new Dictionary<string, string>();
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                var body = HttpUtility.ParseQueryString(reader.ReadToEnd());
                foreach (var key in body.AllKeys.Where(k => k != null))
                    form[key] = body[key];
            }
            var path = request.Url.AbsolutePath.Substring("/api2/json/".Length).Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            JToken data;
            int status = 200;
            string reason = "OK";
            lock (this)
            {
                Requests.Add($"{request.HttpMethod} {request.Url.PathAndQuery}");
                try
                {
                    data = Answer(request, path, form);
                }
                catch (ApiError error)
                {
                    (status, reason, data) = (error.Status, error.Message, null);
                }
            }
            var bytes = Encoding.UTF8.GetBytes(new JObject { ["data"] = data ?? JValue.CreateNull() }.ToString());
            context.Response.StatusCode = status;
            context.Response.StatusDescription = reason;
            context.Response.ContentType = "application/json;charset=UTF-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private JToken Answer(HttpListenerRequest request, string[] path, Dictionary<string, string> form)
        {
            var call = request.HttpMethod + " " + string.Join("/", path.Select((p, i) => i > 0 && path[i - 1] == "nodes" ? "{node}" : i > 0 && path[i - 1] == "qemu" ? "{vmid}" : i > 0 && path[i - 1] == "tasks" ? "{upid}" : p));
            if (call == "POST access/ticket")
                return Login(form);

            // Only the PVEAuthCookie cookie is read. Proxmox VE also accepts API tokens in an
            // Authorization header, which get 401 here.
            var ticket = request.Cookies["PVEAuthCookie"]?.Value;
            if (ticket == null || !_tickets.TryGetValue(Uri.UnescapeDataString(ticket), out var user))
                throw new ApiError(401, "No ticket");
            if (request.HttpMethod != "GET" && request.Headers["CSRFPreventionToken"] != CsrfToken(Uri.UnescapeDataString(ticket)))
                throw new ApiError(401, "Permission denied - invalid csrf token");

            var type = request.QueryString["type"];
            switch (call)
            {
                case "GET nodes":
                    return new JArray(Nodes.Select(n => new JObject { ["node"] = n.Name, ["status"] = n.Online ? "online" : "offline" }));
                case "GET nodes/{node}/storage":
                    var content = request.QueryString["content"];
                    // Each entry has only storage, content, active and enabled, whereas Proxmox VE
                    // also reports fields such as type, total, used and avail.
                    return new JArray(FindNode(path[1]).Storages.Where(s => content == null || s.Content.Split(',').Contains(content))
                        .Select(s => new JObject { ["storage"] = s.Id, ["content"] = s.Content, ["active"] = s.Active ? 1 : 0, ["enabled"] = 1 }));
                case "GET nodes/{node}/disks/list":
                    return new JArray(FindNode(path[1]).Disks.Select(d => Without(new JObject { ["devpath"] = d.DevPath, ["by_id_link"] = d.ByIdLink, ["used"] = d.Used })));
                case "GET nodes/{node}/network":
                    if (type != null && type != "any_bridge" && type != "bridge")
                        return new JArray();
                    return new JArray(FindNode(path[1]).Bridges.Select(b => new JObject { ["iface"] = b, ["type"] = "bridge", ["active"] = 1 }));
                case "GET cluster/resources":
                    if (type != null && type != "vm")
                        return new JArray();
                    return new JArray(Vms.Select(vm => new JObject { ["id"] = $"qemu/{vm.Id}", ["vmid"] = vm.Id, ["name"] = vm.Config["name"], ["node"] = vm.Node, ["type"] = "qemu", ["status"] = vm.Status }));
                case "GET cluster/nextid":
                    return Enumerable.Range(100, int.MaxValue - 100).First(id => Vms.All(vm => vm.Id != id)).ToString();
                case "POST nodes/{node}/qemu":
                    return CreateVm(FindNode(path[1]), form, user);
                case "POST nodes/{node}/qemu/{vmid}/status/start":
                    var started = FindVm(path[1], path[3]);
                    if (started.Status == "running")
                        throw new ApiError(500, $"VM {started.Id} already running");
                    started.Status = "running";
                    return NewTask(started.Node, "qmstart", started.Id, user);
                case "POST nodes/{node}/qemu/{vmid}/config":
                    var changed = FindVm(path[1], path[3]);
                    // Each field is stored as given, with no check of key or value. A delete field
                    // therefore becomes a setting named delete, instead of removing the listed
                    // settings as Proxmox VE does.
                    foreach (var setting in form)
                        changed.Config[setting.Key] = setting.Value;
                    return NewTask(changed.Node, "qmconfig", changed.Id, user);
                case "GET nodes/{node}/tasks/{upid}/status":
                    FindNode(path[1]);
                    // Any id with this node's prefix reads as finished with OK, even one never
                    // issued. Proxmox VE instead answers an unknown task with an error and reports
                    // a running task as running.
                    if (!path[3].StartsWith($"UPID:{path[1]}:"))
                        throw new ApiError(500, $"no such task '{path[3]}'");
                    return new JObject { ["upid"] = path[3], ["status"] = "stopped", ["exitstatus"] = "OK" };
                default:
                    throw new ApiError(501, $"Method '{request.HttpMethod} /{string.Join("/", path)}' not implemented");
            }
        }

        private JToken Login(Dictionary<string, string> form)
        {
            form.TryGetValue("username", out var user);
            if (user == null || !Users.TryGetValue(user, out var password) || !form.TryGetValue("password", out var given) || given != password)
                throw new ApiError(401, "authentication failure");
            // Here the ticket is a random id that never expires, whereas a Proxmox VE ticket is
            // signed and lapses after two hours.
            var ticket = $"PVE:{user}:{Guid.NewGuid():N}";
            _tickets[ticket] = user;
            return new JObject { ["username"] = user, ["ticket"] = ticket, ["CSRFPreventionToken"] = CsrfToken(ticket) };
        }

        private static string CsrfToken(string ticket)
        {
            return "CSRF:" + ticket.GetHashCode().ToString("X8");
        }

        private JToken CreateVm(Node node, Dictionary<string, string> form, string user)
        {
            if (!form.TryGetValue("vmid", out var text) || !int.TryParse(text, out var id) || id < 100)
                throw new ApiError(400, "Parameter verification failed. (vmid)");
            if (Vms.Any(vm => vm.Id == id))
                throw new ApiError(500, $"VM {id} already exists");
            var vm = new Vm { Id = id, Node = node.Name };
            foreach (var setting in form.Where(s => s.Key != "vmid"))
            {
                // A disk "storage:size" must name a storage of the node that holds images.
                var volume = setting.Value.Split(',')[0].Split(':');
                if ((setting.Key.StartsWith("scsi") || setting.Key.StartsWith("ide")) && volume.Length == 2 && !setting.Value.Contains("media=cdrom")
                    && !node.Storages.Any(s => s.Id == volume[0] && s.Content.Split(',').Contains("images")))
                    throw new ApiError(500, $"storage '{volume[0]}' does not exist or does not hold images");
                vm.Config[setting.Key] = setting.Value;
            }
            if (!vm.Config.ContainsKey("name"))
                vm.Config["name"] = "VM" + id;
            Vms.Add(vm);
            return NewTask(node.Name, "qmcreate", id, user);
        }

        private string NewTask(string node, string kind, int vmid, string user)
        {
            return $"UPID:{node}:{++_taskNumber:X8}:{kind}:{vmid}:{user}:";
        }

        private Node FindNode(string name)
        {
            return Nodes.FirstOrDefault(n => n.Name == name) ?? throw new ApiError(500, $"hostname lookup '{name}' failed");
        }

        private Vm FindVm(string node, string id)
        {
            FindNode(node);
            return Vms.FirstOrDefault(vm => vm.Node == node && vm.Id.ToString() == id)
                ?? throw new ApiError(500, $"Configuration file 'nodes/{node}/qemu-server/{id}.conf' does not exist");
        }

        private static JObject Without(JObject entry)
        {
            foreach (var empty in entry.Properties().Where(p => (p.Value as JValue)?.Value == null).ToList())
                empty.Remove();
            return entry;
        }

        private class ApiError : Exception
        {
            public ApiError(int status, string message) : base(message)
            {
                Status = status;
            }

            public int Status { get; }
        }
    }
}
