using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using EvveVex.Integrations.Common.Management.root.MSCluster;
using EvveVex.Integrations.Common.Management.root.virtualization.v2;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// Where the Hyper-V hypervisors come from: the nodes of the failover cluster at the connection host, or the
    /// hypervisors named in InitialHypervisors.
    /// </summary>
    public enum HypervDataSourceType
    {
        Cluster,
        Hypervisors
    }

    public abstract class HypervGuestOsConfiguration<T> : GuestOsConfiguration<T>
        where T : HypervGuestOsConfiguration<T>, new()
    {
        public HypervDataSourceType DataSourceType { get; set; }

        /// <summary>
        /// The storage management provider's installer, installed on the cluster connection host when set.
        /// </summary>
        public string SmpInstallerPath { get; set; }

        /// <summary>
        /// The host integration kit's installer, installed on every hypervisor when set.
        /// </summary>
        public string WikInstallerPath { get; set; }

        public override IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in base.Validate())
                yield return result;
            if (DataSourceType == HypervDataSourceType.Hypervisors && InitialHypervisors.Length == 0)
                yield return new ValidationResult(nameof(InitialHypervisors), "Name the hypervisors to query.");
            if (!string.IsNullOrEmpty(SmpInstallerPath) && !File.Exists(SmpInstallerPath))
                yield return new ValidationResult(nameof(SmpInstallerPath), $"{SmpInstallerPath} does not exist.");
            if (!string.IsNullOrEmpty(WikInstallerPath) && !File.Exists(WikInstallerPath))
                yield return new ValidationResult(nameof(WikInstallerPath), $"{WikInstallerPath} does not exist.");
        }

        protected override string ValidateSysprepIso()
        {
            return base.ValidateSysprepIso() ?? (File.Exists(SysprepIsoPath) ? null : $"{SysprepIsoPath} does not exist.");
        }
    }

    /// <summary>
    /// Deploys the storage server VMs on Hyper-V hypervisors (HypervGuestOsTemplate.layout): each VM gets a system
    /// disk, boots the system image and is given the hypervisor's free disks; the virtual SAN is then formed of the
    /// VMs and the hypervisors get the host integration.
    /// </summary>
    public abstract class HypervGuestOsTemplate<T> : GuestOsTemplate<T>
        where T : HypervGuestOsConfiguration<T>, new()
    {
        private const string InstallerArguments = "/s /v\"/qn reboot=r\"";

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("Connect", (parent, e) => Connect(parent));
            SetMethod("Query", (parent, e) => Query(parent));
            SetMethod("CreateVirtualMachines", (parent, e) => ForEachTask(CreateVirtualMachine));
            SetMethod("StartVirtualMachines", (parent, e) => ForEachTask(task => { using (var vms = HypervMachine.Connect(task.Hypervisor, ClusterCredential)) HypervMachine.Start(vms, task.VirtualMachineId); }));
            SetMethod("InstallIntegration", (parent, e) => InstallIntegration(parent));
        }

        protected NetworkCredential ClusterCredential => new NetworkCredential(Configuration.ClusterConnectionUserName, Configuration.ClusterConnectionPassword);

        /// <summary>
        /// The hypervisors found by Connect.
        /// </summary>
        protected internal string[] FoundHypervisors { get; set; } = new string[0];

        /// <summary>
        /// Every VM gets all free disks of its hypervisor.
        /// </summary>
        protected override string[] ChooseStorage(string hypervisor) => Configuration.AvailableStorage[hypervisor];

        /// <summary>
        /// Reads the cluster's nodes, or takes the named hypervisors; named hypervisors must be nodes of the cluster.
        /// </summary>
        protected virtual OperationActionResult Connect(OperationAction parent)
        {
            var named = Configuration.InitialHypervisors;
            if (Configuration.DataSourceType == HypervDataSourceType.Hypervisors)
            {
                FoundHypervisors = named;
            }
            else
            {
                using (var vms = HypervMachine.Connect(Configuration.ClusterConnectionHost, ClusterCredential))
                {
                    var nodes = vms.GetInstances<MSCluster_Node>().Select(n => n.Name).ToArray();
                    var missing = named.Where(n => !nodes.Contains(n, StringComparer.OrdinalIgnoreCase)).ToArray();
                    if (missing.Length > 0)
                    {
                        parent.Details = $"Not nodes of the cluster: {string.Join(", ", missing)}.";
                        return OperationActionResult.Failed;
                    }
                    FoundHypervisors = named.Length > 0 ? named : nodes;
                }
            }
            parent.Details = string.Join(", ", FoundHypervisors);
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Reads each hypervisor's free disks (for pass-through) and virtual switches.
        /// </summary>
        protected virtual OperationActionResult Query(OperationAction parent)
        {
            var found = new Dictionary<string, Tuple<string[], string[]>>(StringComparer.OrdinalIgnoreCase);
            foreach (var hypervisor in FoundHypervisors)
            {
                using (var vms = HypervMachine.Connect(hypervisor, ClusterCredential))
                {
                    found[hypervisor] = Tuple.Create(
                        vms.GetAvailableStorage().Select(d => d.Path).ToArray(),
                        vms.GetInstances<Msvm_VirtualEthernetSwitch>().Select(s => s.ElementName).ToArray());
                }
            }
            SetQueried(found);
            parent.Details = string.Join("; ", found.Select(h => $"{h.Key}: {h.Value.Item1.Length} disks, switches {string.Join(", ", h.Value.Item2)}"));
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Copies the system image to the hypervisor, creates the system disk and the VM in the hypervisor's default
        /// folders, and keeps the VM's id.
        /// </summary>
        protected virtual void CreateVirtualMachine(GuestOsTask task)
        {
            using (var vms = HypervMachine.Connect(task.Hypervisor, ClusterCredential))
            {
                var defaults = vms.GetInstances<Msvm_VirtualSystemManagementServiceSettingData>().First();
                var dataRoot = Path.Combine(defaults.DefaultExternalDataRoot, task.ComputerName);
                var image = Path.Combine(dataRoot, Path.GetFileName(Configuration.SysprepIsoPath));
                Require(new DistributeFileInstallAction
                {
                    ComputerName = task.Hypervisor, Credential = ClusterCredential, SourcePath = Configuration.SysprepIsoPath, DestinationPath = image, SkipIfExists = true
                }.Execute());
                var systemDisk = Path.Combine(defaults.DefaultVirtualHardDiskPath, task.ComputerName + ".vhdx");
                vms.CreateVirtualHardDisk(systemDisk, (ulong)Configuration.DiskMaxSizeBytes);
                task.VirtualMachineId = HypervMachine.Create(vms, task.ComputerName, Configuration.CpuCount, Configuration.RamSizeMb, dataRoot,
                    systemDisk, image, task.Storage, Configuration.NetworkSettingsTag);
            }
        }

        /// <summary>
        /// Installs the host integration kit on each hypervisor and the storage management provider on the cluster
        /// connection host, those whose installers are given.
        /// </summary>
        protected virtual OperationActionResult InstallIntegration(OperationAction parent)
        {
            var installs = Configuration.Hypervisors.Select(h => Tuple.Create(h, Configuration.WikInstallerPath))
                .Concat(new[] { Tuple.Create(Configuration.ClusterConnectionHost, Configuration.SmpInstallerPath) })
                .Where(i => !string.IsNullOrEmpty(i.Item2)).ToArray();
            foreach (var install in installs)
            {
                var destination = $@"C:\Windows\Temp\{Path.GetFileName(install.Item2)}";
                Require(new DistributeFileInstallAction { ComputerName = install.Item1, Credential = ClusterCredential, SourcePath = install.Item2, DestinationPath = destination, Overwrite = true }
                    .Execute());
                new ProcessInstallAction { ComputerName = install.Item1, Credential = ClusterCredential, CommandLine = $"\"{destination}\" {InstallerArguments}", ThrowIfReturnNotNull = true }
                    .Execute();
            }
            parent.Details = installs.Length == 0 ? "No installer is given." : string.Join(", ", installs.Select(i => $"{Path.GetFileName(i.Item2)} on {i.Item1}"));
            return OperationActionResult.Success;
        }
    }
}
