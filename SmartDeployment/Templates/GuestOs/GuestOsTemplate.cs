using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Actions.Installation;
using EvveVex.SmartDeployment.Actions.Validation;
using EvveVex.SmartDeployment.Common.Entity;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate;

namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// What the guest-OS templates of every hypervisor kind share: the XML configuration, the plan of one VM per
    /// hypervisor, and the work on the started VMs (regional settings and license, then one server group of them).
    /// The derived templates register the methods that reach their hypervisors.
    /// </summary>
    public abstract class GuestOsTemplate<T> : MetaConfigurationTemplate<T>
        where T : GuestOsConfiguration<T>, new()
    {
        public const string AdministratorUserName = "Administrator";

        /// <summary>
        /// How long a started VM may take to install its system and answer.
        /// </summary>
        public TimeSpan GuestBootTimeout { get; set; } = TimeSpan.FromMinutes(60);

        public override void SetMethods()
        {
            SetMethod("LoadXmlConfiguration", (parent, e) => LoadXmlConfiguration(parent));
            SetMethod("BuildWorkflow", (parent, e) => BuildWorkflow(parent));
            SetMethod("ConfigureGuests", (parent, e) => ForEachTask(ConfigureGuest));
            SetMethod("CreateServerGroup", (parent, e) => CreateServerGroup(parent));
        }

        protected NetworkCredential GuestCredential => new NetworkCredential(AdministratorUserName, Configuration.AdministratorPassword);

        protected NetworkCredential StorageCredential => new NetworkCredential(Configuration.RalnezoAdminUserName, Configuration.RalnezoAdminPassword);

        /// <summary>
        /// The first number of the VMs' computer names.
        /// </summary>
        protected virtual int FirstComputerNumber => 1;

        /// <summary>
        /// The server the VMs join; by default the first VM.
        /// </summary>
        protected internal virtual string GroupServer => Configuration.Tasks[0].ComputerName;

        /// <summary>
        /// Whether querying selects the hypervisor for a VM.
        /// </summary>
        protected virtual bool CanHost(string hypervisor) => true;

        /// <summary>
        /// The storage a VM on the hypervisor uses: by default what the XML configuration names for the host, else
        /// the first available.
        /// </summary>
        protected virtual string[] ChooseStorage(string hypervisor)
        {
            var available = Configuration.AvailableStorage[hypervisor];
            var named = Configuration.XmlStorages.TryGetValue(hypervisor, out var store) ? store.DatastoreName : null;
            return new[] { available.FirstOrDefault(s => string.Equals(s, named, StringComparison.OrdinalIgnoreCase)) ?? available[0] };
        }

        /// <summary>
        /// Keeps what the query found: the hypervisors, their storage and networks; those that can host a VM are
        /// chosen.
        /// </summary>
        protected internal void SetQueried(IDictionary<string, Tuple<string[], string[]>> found)
        {
            Configuration.AvailableStorage.Clear();
            Configuration.AvailableNetworks.Clear();
            foreach (var hypervisor in found)
            {
                Configuration.AvailableStorage[hypervisor.Key] = hypervisor.Value.Item1;
                Configuration.AvailableNetworks[hypervisor.Key] = hypervisor.Value.Item2;
            }
            Configuration.Hypervisors = found.Keys.Where(CanHost).ToArray();
            if (Configuration.NetworkSettingsTag == null)
            {
                Configuration.NetworkSettingsTag = found.Values.SelectMany(v => v.Item2).FirstOrDefault(n => found.Values.All(v => v.Item2.Contains(n)));
            }
        }

        /// <summary>
        /// Applies the XML configuration, when one is given: sizing, regional settings, the hosts that get a VM with
        /// their VM names and storage, and the management network.
        /// </summary>
        protected virtual OperationActionResult LoadXmlConfiguration(OperationAction parent)
        {
            if (string.IsNullOrWhiteSpace(Configuration.XmlConfigurationPath))
            {
                parent.Details = "No XML configuration is given.";
                return OperationActionResult.Success;
            }
            var xml = GuestOsXmlConfiguration.Load(Configuration.XmlConfigurationPath);
            if (xml.VM != null)
            {
                ApplyVm(xml.VM);
            }
            if (xml.Storages != null && xml.Storages.Length > 0)
            {
                Configuration.XmlStorages = xml.Storages.ToDictionary(s => s.HostName, StringComparer.OrdinalIgnoreCase);
                Configuration.Hypervisors = Configuration.Hypervisors.Where(Configuration.XmlStorages.ContainsKey).ToArray();
            }
            var network = xml.Network?.Networks?.OrderBy(n => n.Type == "Management" ? 0 : 1).FirstOrDefault();
            var binding = network?.HostBindings?.FirstOrDefault(b => !string.IsNullOrEmpty(b.VirtualSwitch));
            if (binding != null)
            {
                Configuration.NetworkSettingsTag = binding.VirtualSwitch;
            }
            parent.Details = $"Loaded {Configuration.XmlConfigurationPath}.";
            return OperationActionResult.Success;
        }

        protected virtual void ApplyVm(VmConfiguration vm)
        {
            if (vm.CPU > 0) Configuration.CpuCount = vm.CPU;
            if (vm.RAM > 0) Configuration.RamSizeMb = vm.RAM * 1024L;
            if (vm.DiskSizeGB > 0) Configuration.DiskMaxSizeBytes = (long)vm.DiskSizeGB * GuestOsConfiguration<T>.GigaByte;
            if (!string.IsNullOrEmpty(vm.TimeZone)) Configuration.TimeZoneId = vm.TimeZone;
            if (!string.IsNullOrEmpty(vm.LanguagePackTag)) Configuration.LanguagePackTag = vm.LanguagePackTag;
        }

        /// <summary>
        /// Plans one VM per chosen hypervisor, named by the XML configuration or by the computer name and a number.
        /// </summary>
        protected virtual OperationActionResult BuildWorkflow(OperationAction parent)
        {
            Configuration.Tasks = Configuration.Hypervisors.Select((hypervisor, i) => new GuestOsTask
            {
                Hypervisor = hypervisor,
                ComputerName = Configuration.XmlStorages.TryGetValue(hypervisor, out var store) && !string.IsNullOrEmpty(store.VmName)
                    ? store.VmName
                    : Configuration.ComputerName + (FirstComputerNumber + i),
                Storage = ChooseStorage(hypervisor)
            }).ToArray();
            parent.Details = string.Join(", ", Configuration.Tasks.Select(t => $"{t.ComputerName} on {t.Hypervisor}"));
            return OperationActionResult.Success;
        }

        protected internal OperationActionResult ForEachTask(Action<GuestOsTask> work)
        {
            foreach (var task in Configuration.Tasks)
            {
                work(task);
            }
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Waits until the VM answers as its computer name, then sets its time zone, license key and language.
        /// </summary>
        protected virtual void ConfigureGuest(GuestOsTask task)
        {
            var deadline = DateTime.UtcNow + GuestBootTimeout;
            ActionResult reached;
            while ((reached = new ConnectionPrerequisite { ComputerName = task.ComputerName, Credential = GuestCredential }.Execute()).State != ResultState.Success)
            {
                if (DateTime.UtcNow > deadline)
                {
                    throw new TimeoutException($"{task.ComputerName} did not answer within {GuestBootTimeout}: {reached.FailReason}");
                }
                Thread.Sleep(TimeSpan.FromSeconds(30));
            }
            RunOnGuest(task.ComputerName, $"tzutil.exe /s \"{Configuration.TimeZoneId}\"");
            if (!string.IsNullOrEmpty(Configuration.LicenseKey))
            {
                RunOnGuest(task.ComputerName, $@"cscript.exe //B C:\Windows\System32\slmgr.vbs /ipk {Configuration.LicenseKey}");
            }
            var tag = Configuration.LanguagePackTag;
            RunOnGuest(task.ComputerName, $"powershell.exe -NoProfile -Command \"Set-WinSystemLocale {tag}; Set-Culture {tag}; Set-WinUILanguageOverride {tag}\"");
        }

        /// <summary>
        /// Throws the failure of an action that reports it in its result.
        /// </summary>
        protected static void Require(ActionResult result)
        {
            if (result.State != ResultState.Success)
            {
                throw new InvalidOperationException(result.FailReason, result.Exception);
            }
        }

        protected void RunOnGuest(string computerName, string commandLine)
        {
            new ProcessInstallAction { ComputerName = computerName, Credential = GuestCredential, CommandLine = commandLine, TimeOut = 10 * 60 * 1000, ThrowIfReturnNotNull = true }.Execute();
        }

        /// <summary>
        /// Joins the VMs into the group server's server group through its storage service.
        /// </summary>
        protected virtual OperationActionResult CreateServerGroup(OperationAction parent)
        {
            var agent = new NonEventingServiceAgent.NonEventingServiceAgent();
            agent.ConnectToServer(GroupServer, StorageCredential);
            try
            {
                var members = agent.Service.GetServers().Select(s => s.HostName).ToList();
                foreach (var task in Configuration.Tasks.Where(t => !members.Contains(t.ComputerName, StringComparer.OrdinalIgnoreCase)))
                {
                    agent.Service.AddServer(task.ComputerName, false);
                }
                ConfigureServerGroup(agent.Service);
                parent.Details = string.Join(", ", agent.Service.GetServers().Select(s => s.HostName));
            }
            finally
            {
                agent.Disconnect();
            }
            return OperationActionResult.Success;
        }

        /// <summary>
        /// Further configuration of the formed group.
        /// </summary>
        protected virtual void ConfigureServerGroup(IStorageServices service)
        {
        }
    }
}
