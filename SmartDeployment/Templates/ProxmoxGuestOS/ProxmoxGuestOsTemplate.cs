using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.GuestOs;
using EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.ProxmoxGuestOS
{
    /// <summary>
    /// A deployment on a Proxmox VE cluster. A node's storage is its storages for VM images and its unused disks
    /// (/dev/disk/by-id paths, passed through to the VM); the system image is an ISO volume of the cluster.
    /// </summary>
    public abstract class ProxmoxGuestOsConfiguration<T> : GuestOsConfiguration<T>
        where T : ProxmoxGuestOsConfiguration<T>, new()
    {
        public const string DiskPrefix = "/dev/";

        /// <summary>
        /// Whether each server makes a pool of its free disks once the server group is formed.
        /// </summary>
        public bool AutoCreatePool { get; set; }

        /// <summary>
        /// The alias of the pools made; the service's next alias when not set.
        /// </summary>
        public string PoolSettingsTag { get; set; }

        public override IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in base.Validate())
                yield return result;
            foreach (var hypervisor in Hypervisors.Where(h => AvailableStorage.TryGetValue(h, out var storage) && storage.All(s => s.StartsWith(DiskPrefix))))
                yield return new ValidationResult(nameof(AvailableStorage), $"Node '{hypervisor}' has no storage for VM images.");
            if (AutoCreatePool && PoolSettingsTag != null && PoolSettingsTag.Trim().Length == 0)
                yield return new ValidationResult(nameof(PoolSettingsTag), "The pool alias is blank.");
        }

        protected override string ValidateSysprepIso()
        {
            return base.ValidateSysprepIso()
                ?? (Regex.IsMatch(SysprepIsoPath, @"^[^:\s]+:iso/.+\.iso$", RegexOptions.IgnoreCase) ? null : "Give the system image as an ISO volume of the cluster, such as local:iso/system.iso.");
        }
    }

    /// <summary>
    /// Deploys the storage server VMs on the nodes of a Proxmox VE cluster through its HTTP API
    /// (ProxmoxGuestOsTemplate.layout). A VM boots the system image with a cloud-init drive that names it and
    /// sets the administrator's password; the storage servers are then formed into a group, and the VMs are set
    /// to start with their node and boot from their disk.
    /// </summary>
    public abstract class ProxmoxGuestOsTemplate<T> : GuestOsTemplate<T>
        where T : ProxmoxGuestOsConfiguration<T>, new()
    {
        private static readonly TimeSpan TaskTimeout = TimeSpan.FromMinutes(10);

        private ProxmoxClient _client;
        private string[] _found = new string[0];

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("Connect", (parent, e) => Connect(parent));
            SetMethod("Query", (parent, e) => Query(parent));
            SetMethod("CreateVirtualMachines", (parent, e) => ForEachTask(CreateVirtualMachine));
            SetMethod("StartVirtualMachines", (parent, e) => ForEachTask(task => Client.PostAndWait(task.Hypervisor, $"nodes/{task.Hypervisor}/qemu/{task.VirtualMachineId}/status/start", new Dictionary<string, string>(), TaskTimeout)));
            SetMethod("Finish", (parent, e) => ForEachTask(Finish));
        }

        private ProxmoxClient Client => _client ?? throw new InvalidOperationException("Query the cluster first.");

        protected override string[] ChooseStorage(string node)
        {
            var available = Configuration.AvailableStorage[node];
            var storages = available.Where(s => !s.StartsWith(ProxmoxGuestOsConfiguration<T>.DiskPrefix)).ToArray();
            var named = Configuration.XmlStorages.TryGetValue(node, out var store) ? store.DatastoreName : null;
            return new[] { storages.FirstOrDefault(s => string.Equals(s, named, StringComparison.OrdinalIgnoreCase)) ?? storages[0] }
                .Concat(available.Where(s => s.StartsWith(ProxmoxGuestOsConfiguration<T>.DiskPrefix))).ToArray();
        }

        protected override void ApplyVm(VmConfiguration vm)
        {
            base.ApplyVm(vm);
            Configuration.AutoCreatePool = vm.AutoCreatePool;
        }

        /// <summary>
        /// Logs in at the cluster host and reads its online nodes; named hypervisors must be among them.
        /// </summary>
        protected virtual OperationActionResult Connect(OperationAction parent)
        {
            var client = new ProxmoxClient(Configuration.ClusterConnectionHost);
            client.Login(Configuration.ClusterConnectionUserName, Configuration.ClusterConnectionPassword);
            var nodes = client.Get("nodes").Where(n => (string)n["status"] == "online").Select(n => (string)n["node"]).ToArray();
            var named = Configuration.InitialHypervisors;
            var missing = named.Where(n => !nodes.Contains(n)).ToArray();
            if (missing.Length > 0)
            {
                parent.Details = $"Not online nodes of the cluster: {string.Join(", ", missing)}.";
                return OperationActionResult.Failed;
            }
            _client = client;
            _found = named.Length > 0 ? named : nodes;
            parent.Details = string.Join(", ", _found);
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Reads each node's active storages for VM images, its unused disks and its bridges.
        /// </summary>
        protected virtual OperationActionResult Query(OperationAction parent)
        {
            var found = new Dictionary<string, Tuple<string[], string[]>>(StringComparer.OrdinalIgnoreCase);
            foreach (var node in _found)
            {
                var storages = Client.Get($"nodes/{node}/storage?content=images").Where(s => (int?)s["active"] == 1).Select(s => (string)s["storage"]);
                var disks = Client.Get($"nodes/{node}/disks/list").Where(d => d["used"] == null && d["by_id_link"] != null).Select(d => (string)d["by_id_link"]);
                var bridges = Client.Get($"nodes/{node}/network?type=any_bridge").Select(b => (string)b["iface"]);
                found[node] = Tuple.Create(storages.Concat(disks).ToArray(), bridges.ToArray());
            }
            SetQueried(found);
            parent.Details = string.Join("; ", found.Select(n => $"{n.Key}: storage {string.Join(", ", n.Value.Item1)}; bridges {string.Join(", ", n.Value.Item2)}"));
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Plans the VMs, and refuses names that VMs of the cluster already have.
        /// </summary>
        protected override OperationActionResult BuildWorkflow(OperationAction parent)
        {
            base.BuildWorkflow(parent);
            var existing = Client.Get("cluster/resources?type=vm").Select(vm => (string)vm["name"]).ToArray();
            var taken = Configuration.Tasks.Select(t => t.ComputerName).Where(name => existing.Contains(name, StringComparer.OrdinalIgnoreCase)).ToArray();
            if (taken.Length > 0)
            {
                parent.Details = $"The cluster already has virtual machines named {string.Join(", ", taken)}.";
                return OperationActionResult.Failed;
            }
            return OperationActionResult.Success;
        }

        protected virtual void CreateVirtualMachine(GuestOsTask task)
        {
            var id = (string)Client.Get("cluster/nextid");
            var settings = new Dictionary<string, string>
            {
                { "vmid", id },
                { "name", task.ComputerName },
                { "ostype", "win11" },
                { "cores", Configuration.CpuCount.ToString() },
                { "memory", Configuration.RamSizeMb.ToString() },
                { "scsihw", "virtio-scsi-pci" },
                { "scsi0", $"{task.Storage[0]}:{Configuration.DiskMaxSizeBytes / GuestOsConfiguration<T>.GigaByte}" },
                { "ide2", $"{Configuration.SysprepIsoPath},media=cdrom" },
                { "ide0", $"{task.Storage[0]}:cloudinit" },
                { "net0", $"virtio,bridge={Configuration.NetworkSettingsTag}" },
                { "boot", "order=scsi0;ide2" },
                { "agent", "1" },
                { "ciuser", AdministratorUserName },
                { "cipassword", Configuration.AdministratorPassword }
            };
            for (var i = 1; i < task.Storage.Length; i++)
            {
                settings["scsi" + i] = task.Storage[i];
            }
            Client.PostAndWait(task.Hypervisor, $"nodes/{task.Hypervisor}/qemu", settings, TaskTimeout);
            task.VirtualMachineId = id;
        }

        /// <summary>
        /// Each server makes a pool of its free disks when AutoCreatePool is set.
        /// </summary>
        protected override void ConfigureServerGroup(IStorageServices service)
        {
            if (!Configuration.AutoCreatePool)
            {
                return;
            }
            const uint blockSize = 512;
            var disks = service.GetPhysicalDisks().Where(d => !d.InUse && !d.Partitioned).ToArray();
            foreach (var server in service.GetServers().Where(s => disks.Any(d => d.HostId == s.Id)))
            {
                var ids = disks.Where(d => d.HostId == server.Id).Select(d => d.Id).ToArray();
                var alias = string.IsNullOrEmpty(Configuration.PoolSettingsTag) ? service.GetNextPoolAlias(server.Id) : Configuration.PoolSettingsTag;
                var operation = service.StartCreatePoolEx(server.Id, blockSize, (128u << 20) / blockSize, alias, null, ids, ids.Select(d => 1).ToArray(), 1, 0, false);
                service.CompleteCreatePoolEx(operation.Id);
            }
        }

        /// <summary>
        /// The VM starts with its node and boots from its disk, with the system image taken out.
        /// </summary>
        protected virtual void Finish(GuestOsTask task)
        {
            Client.PostAndWait(task.Hypervisor, $"nodes/{task.Hypervisor}/qemu/{task.VirtualMachineId}/config",
                new Dictionary<string, string> { { "onboot", "1" }, { "boot", "order=scsi0" }, { "ide2", "none,media=cdrom" } }, TaskTimeout);
        }
    }

    public class ProxmoxGuestOsDeploymentConfiguration : ProxmoxGuestOsConfiguration<ProxmoxGuestOsDeploymentConfiguration>
    {
    }

    public class ProxmoxGuestOsDeploymentTemplate : ProxmoxGuestOsTemplate<ProxmoxGuestOsDeploymentConfiguration>
    {
        public override string[] Meta => new[] { "Proxmox Guest OS Deployment" };
    }
}
