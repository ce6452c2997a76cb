/*
 * Builds a two-host deployment configuration and checks the wizard's section view models against
 * it. Each section lists its validation issues, keeps edits to itself until Apply writes them into
 * the configuration, and drops them on Discard. Config assembles the configuration from the
 * VirtualSan template defaults, two hosts from Host, a Management, Mirror and Target network from
 * Group, and the VM passwords, and other test classes reuse it. Further tests check the XML
 * template round trip, including its schema and version checks, the choice of template scenario,
 * and the admin password confirmation.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;
    using System.Xml.Schema;
    using EvveVex.Integrations.Common.Core;
    using EvveVex.Executive;
    using vSphereVirtualSANWizard;
    using vSphereVirtualSANWizard.Properties;
    using Vim25Api;
    using PhysicalNic = vSphereVirtualSANWizard.PhysicalNic;
    using VirtualSwitch = vSphereVirtualSANWizard.VirtualSwitch;
    using Xunit;

    public class ConfigurationTests
    {
        /// <summary>
        /// The static constructor runs before the first test touches the class, so
        /// WpfApplicationStandIn.Register has been called before any view model is built.
        /// </summary>
        static ConfigurationTests()
        {
            WpfApplicationStandIn.Register();
        }

        /// <summary>
        /// Builds one host with everything the sections read: 32 CPUs, one VMFS datastore with 1L
        /// &lt;&lt; 40 bytes free, and one SCSI disk of 2097152 blocks of 512 bytes. That disk is
        /// 1073741824 bytes, which is the "1 GB" the pool test expects. Its networking ties vmnic0
        /// to vSwitch0, marks that switch as the management switch, and binds to it the same three
        /// port group names that Config gives its network.
        /// </summary>
        private static HostEntity Host(DatacenterEntity datacenter, string name)
        {
            var host = new HostEntity(datacenter, new ManagedObjectReference { type = "HostSystem", Value = "host-" + name }, name)
            {
                AvailableResources = new ResourceAllocation { CpuCount = 32, RamSize = 256 * 1024 },
                ApiVersion = new Version(8, 0),
                HostSettings = new HostSettings { NtpServers = new[] { "ntp." + name } },
            };
            // Config later takes this datastore, at index 0, as the host's target, so "ds-" plus
            // the name appears in the saved XML.
            host.Storage.Datastores.Add(new VmfsDatastoreInfo { name = "ds-" + name, freeSpace = 1L << 40 });
            var disk = new HostScsiDisk { displayName = "disk-" + name, devicePath = "/dev/" + name, capacity = new HostDiskDimensionsLba { block = 2097152, blockSize = 512 } };
            host.Storage.AvailableDisks.Add(disk);
            // The same disk object goes into both lists, so the storage section and the pool
            // settings see one disk per host.
            host.PoolExpertConfig.AvailableDisks.Add(disk);
            host.Networking.PhysicalNics.Add(new PhysicalNic { Name = "vmnic0", Switch = "vSwitch0" });
            host.Networking.Switches.Add(new VirtualSwitch { Name = "vSwitch0", IsManagement = true });
            var binding = new VirtualSwitchBinding { SwitchName = "vSwitch0" };
            binding.PhysicalNics.Add("vmnic0");
            // These names must match the port groups in Config; the network test expects a rename
            // of Mirror to show up in this list.
            binding.PortGroups.AddRange(new[] { "Management", "Mirror", "Target" });
            host.Networking.SwitchBindings.Add(binding);
            return host;
        }

        /// <summary>
        /// Sets the name, type and a /24 network on a port group the caller has already built, and
        /// returns that same object so it can sit inside an array initializer. The caller therefore
        /// chooses the subclass (ExtendedVmPortGroup for Target) and any gateway or DNS servers.
        /// </summary>
        private static VmPortGroup Group(VmPortGroup group, string name, PortGroupType type, string network)
        {
            group.Name = name;
            group.GroupType = type;
            group.Network = IPAddress.Parse(network);
            group.Cidr = 24;
            return group;
        }

        /// <summary>A configuration as MainWindow.InitConfig leaves it: defaults, inventory, each host's first datastore, the network layout, a password.</summary>
        internal static DeploymentConfiguration Config()
        {
            // Loading the VirtualSan template supplies the defaults; every section fetched below
            // with GetSection belongs to this configuration.
            var config = DeploymentConfiguration.Load(TemplateOptions.VirtualSan);
            var datacenter = new DatacenterEntity(new ManagedObjectReference { type = "Datacenter", Value = "datacenter-2" }, "DC1");
            // The loop below reads the storage section's Hosts only after Inventory is assigned.
            // It marks each Parent as a deployment target, which is what later tests see as esx1
            // and esx2 in TargetHosts.
            config.Inventory = new[] { Host(datacenter, "esx1"), Host(datacenter, "esx2") };
            foreach (var storage in config.GetSection<StorageConfigurationSection>().Hosts)
            {
                // Takes the first datastore as the target; the saved XML records it as the middle
                // field of "esx1;ds-esx1;DCS-esx1".
                storage.TargetDatastore = storage.Datastores[0];
                storage.Parent.IsDeploymentTarget = true;
            }
            // Only Management gets a default gateway and a DNS server; the answer-file test reads
            // these back as the next hop and the DNS address.
            config.GetSection<NetConfigurationSection>().VirtualNetwork = new VirtualNetwork(new[]
            {
                Group(new VmPortGroup { DefaultGateway = IPAddress.Parse("10.0.0.254"), DnsServers = new[] { IPAddress.Parse("10.0.0.253") } }, "Management", PortGroupType.Management, "10.0.0.0"),
                Group(new VmPortGroup(), "Mirror", PortGroupType.Mirror, "10.1.0.0"),
                Group(new ExtendedVmPortGroup(), "Target", PortGroupType.Target, "10.2.0.0"),
            });
            var vm = config.GetSection<VmConfigurationSection>();
            vm.Password = "Passw0rd!x".ToSecureString();
            vm.RalnezoAdminPassword = "Passw0rd!y".ToSecureString();
            // These VM names become the computer name in the answer file and the last field of
            // each TargetHosts_XML entry.
            foreach (var host in config.Inventory)
                host.VmName = "DCS-" + host.Name;
            return config;
        }

        /// <summary>
        /// Looks a binding up by network name in NetworkSwitchBindings; the first test reads it
        /// again after each change of SelectedHost. Single throws when no binding, or more than
        /// one, has that name.
        /// </summary>
        private static NetworkSwitchBinding Binding(NetworkLayoutViewModel layout, string name) => layout.NetworkSwitchBindings.Single(b => b.NetworkName == name);

        [Fact]
        public void SectionsListTheirIssuesUntilEditedAndApplyTheEditsToTheConfiguration()
        {
            var config = Config();
            var model = new DeploymentConfigurationViewModel(config);
            // Sections come in a fixed order (storage, network, VM, pool), and the casts below
            // index into that order.
            Assert.Equal(new[] { typeof(StorageSectionViewModel), typeof(NetSectionViewModel), typeof(VmSectionViewModel), typeof(PoolSettingLayoutViewModel) }, model.Sections.Select(s => s.GetType()));
            var net = (NetSectionViewModel)model.Sections[1];
            var vm = (VmSectionViewModel)model.Sections[2];
            // Clearing the time zone gives the VM section an issue of its own, alongside the
            // network section's expert-mode issue for Management on esx1.
            vm.TimeZone = null;

            Assert.False(model.Validate());
            // Each issue in the text is prefixed with its section's DisplayName in square
            // brackets.
            var errors = model.GetValidationErrorsAsText();
            Assert.Contains("[" + net.DisplayName + "] " + string.Format(Resources.ExpertModeNotEnabled, "Management", "esx1"), errors);
            Assert.Contains("[" + vm.DisplayName + "] " + Resources.VmConfigTimeZoneNotSet, errors);

            // The network page: static addresses for the management network on each host, as NetworkLayout's grid sets them.
            foreach (var host in net.NetworkLayout.Hosts)
            {
                // The host is selected first because the binding looked up next belongs to the
                // selected host; this is how esx1 gets .11 and esx2 gets .12.
                net.NetworkLayout.SelectedHost = host;
                var management = Binding(net.NetworkLayout, "Management");
                management.UseExpertMode = true;
                management.SpecifiedIP = host.Parent.Name == "esx1" ? "10.0.0.11" : "10.0.0.12";
                management.VlanId = "10";
            }
            // Network edits reach the configuration only on Apply; without it, the
            // StaticIpBindings lookup at the end would find no binding for esx1.
            net.Apply();
            vm.TimeZone = TimeZoneInfo.GetSystemTimeZones().First();
            // 32 equals each host's whole CpuCount, and the section rejects it with an
            // insufficient-CPU message that names esx2; 6 is then accepted.
            vm.CpuCount = 32;
            Assert.False(vm.Validate());
            Assert.Contains(string.Format(Resources.VmConfigInsufficientResources, Resources.ResourceCpu, "esx2"), vm.ValidationResults.Select(r => r.Message));
            vm.CpuCount = 6;
            // Apply copies CpuCount and the time zone's Id into VmConfigurationSection, where the
            // assertions below read them.
            vm.Apply();

            // All sections are validated again, and the error text is passed as the failure
            // message so that any issue still left is shown.
            Assert.True(model.Validate(), model.GetValidationErrorsAsText());
            Assert.Equal("", model.GetValidationErrorsAsText());
            var vmSection = config.GetSection<VmConfigurationSection>();
            Assert.Equal(6, vmSection.CpuCount);
            Assert.Equal(vm.TimeZone.Id, vmSection.TimeZone);
            Assert.Equal("10.0.0.11", config.GetSection<NetConfigurationSection>().VirtualNetwork.GetPortGroup("Management").StaticIpBindings.Single(b => b.HostName == "esx1").StaticIp.ToString());
            // Parameters is the VM section's summary list; its CPU entry holds the applied value
            // as an int.
            Assert.Contains(vm.Parameters, p => p.DisplayName == Resources.VmConfigCpu && (int)p.Value == 6);
        }

        [Fact]
        public void StorageSectionDiscardsUnappliedEditsAndNeedsATargetHost()
        {
            var config = Config();
            // The view model wraps the storage section directly, and TargetHosts starts with both
            // hosts that Config marked.
            var storage = new StorageSectionViewModel(config.GetSection<StorageConfigurationSection>());
            Assert.Equal(new[] { "esx1", "esx2" }, storage.TargetHosts.Select(h => h.Name));

            storage.SelectedTargetHost = storage.Hosts[0];
            // Remove acts on the selected host in the view model only; Discard brings both hosts
            // back.
            storage.Remove();
            storage.Discard();
            Assert.Equal(2, storage.TargetHosts.Count());

            foreach (var host in storage.Hosts)
            {
                storage.SelectedTargetHost = host;
                storage.Remove();
            }
            // With every host removed, validation fails with StorageConfigNoHosts as its only
            // result.
            Assert.False(storage.Validate());
            Assert.Equal(Resources.StorageConfigNoHosts, Assert.Single(storage.ValidationResults).Message);
            // Giving the second host a target datastore is enough for Apply to leave esx2 as the
            // configuration's only target host. Validation then passes and adds one Information
            // result, StorageConfigHostsCount.
            storage.Hosts[1].TargetDatastore = storage.Hosts[1].Datastores[0];
            storage.Apply();
            Assert.Equal(new[] { "esx2" }, config.TargetHosts.Select(h => h.Name));
            Assert.True(storage.Validate());
            Assert.Equal(Resources.StorageConfigHostsCount, Assert.Single(storage.ValidationResults.Where(r => r.Severity == IssueSeverity.Information)).Message);
        }

        [Fact]
        public void NetworkBindingsKeepNamesUniqueAndTargetNetworksExtended()
        {
            var config = Config();
            var layout = new NetSectionViewModel(config.GetSection<NetConfigurationSection>()).NetworkLayout;
            // NetworkTypes lists the three port group types in the order Config created them.
            Assert.Equal(new[] { PortGroupType.Management, PortGroupType.Mirror, PortGroupType.Target }, layout.NetworkTypes);

            var mirror = Binding(layout, "Mirror");
            // "target" is refused while a network named Target exists, so the uniqueness check
            // ignores case. A /33 prefix exceeds IPv4's 32 bits, and VLAN 4096 lies beyond the 0
            // to 4095 range of an 802.1Q ID.
            Assert.Throws<ArgumentException>(() => mirror.NetworkName = "target");
            Assert.Throws<ArgumentException>(() => mirror.IPRange = "10.1.0.0/33");
            Assert.Throws<ArgumentException>(() => mirror.VlanId = "4096");
            // A valid rename also rewrites the name in the selected host's switch binding port
            // group list.
            mirror.NetworkName = "Storage";
            Assert.Contains("Storage", layout.SelectedHost.SwitchBindings[0].PortGroups);

            // Changing the type to Target replaces the port group with an ExtendedVmPortGroup,
            // after which InitiatorIP is stored and read back.
            mirror.NetworkType = PortGroupType.Target;
            Assert.IsType<ExtendedVmPortGroup>(layout.Network.GetPortGroup("Storage"));
            mirror.InitiatorIP = "10.1.0.50";
            Assert.Equal("10.1.0.50", mirror.InitiatorIP);

            // AddPortGroup appends a group of type Management whose expert-mode bindings all start
            // with UseExpertMode set.
            layout.AddPortGroup();
            var added = layout.Network.PortGroups.Last();
            Assert.Equal(PortGroupType.Management, added.GroupType);
            Assert.All(added.ExpertModeBindings, b => Assert.True(b.UseExpertMode));
        }

        [Fact]
        public void PoolSettingsStartWithEveryDiskAndNeedOneSelected()
        {
            var config = Config();
            var pool = new PoolSettingLayoutViewModel(config.GetSection<PoolSettingConfigurationSection>());
            // Every disk starts selected, so each host's summary shows one disk and 1 GB (2097152
            // blocks × 512 bytes, from Host).
            Assert.True(pool.Validate());
            Assert.Equal(new[] { "esx1, Total disks selected: 1, Total capacity: 1 GB", "esx2, Total disks selected: 1, Total capacity: 1 GB" }, pool.Parameters.Select(p => p.Value));

            pool.PoolSettingLayout.SelectedHost = "esx2";
            // Clearing select-all on esx2 leaves that host with no disk selected, which is the one
            // validation message.
            pool.PoolSettingLayout.IsSelectAllChecked = false;
            Assert.False(pool.Validate());
            Assert.Equal("At least one storage device must be selected.", Assert.Single(pool.ValidationResults).Message);

            // Apply writes the unselected state to the configuration even though validation
            // failed.
            pool.Apply();
            Assert.False(config.GetSection<PoolSettingConfigurationSection>().HostStorageSettings["esx2"].StorageDevices.Single().IsSelected);
        }

        [Fact]
        public void ConfigurationSavedToXmlLoadsBackAndAFileAgainstTheSchemaIsRefused()
        {
            var config = Config();
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                config.GetSection<VmConfigurationSection>().CpuCount = 6;
                // The template is saved with the CPU count changed first, so the reload below
                // shows the saved value rather than a default.
                config.SaveToXmlTemplate(file, TemplateOptions.VirtualSan, false);

                var loaded = DeploymentConfiguration.LoadFromXmlTemplate(file, TemplateOptions.VirtualSan, config.GetSection<NetConfigurationSection>());
                Assert.Equal(6, loaded.GetSection<VmConfigurationSection>().CpuCount);
                // TargetHosts_XML holds one comma-separated entry per target host, each in the
                // form host;datastore;VM name.
                Assert.Equal("esx1;ds-esx1;DCS-esx1,esx2;ds-esx2;DCS-esx2", loaded.TargetHosts_XML);
                Assert.Equal(new[] { "Management", "Mirror", "Target" }, loaded.GetSection<NetConfigurationSection>().VirtualNetwork.PortGroups.Select(g => g.Name));
                Assert.Equal(new[] { "esx1", "esx2" }, loaded.hostNetworkingXML.Select(h => h.name));
                // Each host is bound to its own switch only, not to every host's switch of that name.
                Assert.All(loaded.hostNetworkingXML, h => Assert.Equal("vSwitch0", Assert.Single(h.hostNetworking.SwitchBindings).SwitchName));

                // Adding a Cores attribute to the VM element makes loading throw
                // XmlSchemaException, so the schema check runs on load.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<VM ", "<VM Cores=\"8\" "));
                Assert.Throws<XmlSchemaException>(() => DeploymentConfiguration.LoadFromXmlTemplate(file, TemplateOptions.VirtualSan, config.GetSection<NetConfigurationSection>()));
                // Every Version attribute is rewritten to 3.0.3. The refusal's message contains
                // "less than minimal", but its type isn't fixed, hence ThrowsAny.
                File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "Version=\"[^\"]*\"", "Version=\"3.0.3\""));
                Assert.Contains("less than minimal", Assert.ThrowsAny<Exception>(() => DeploymentConfiguration.LoadFromXmlTemplate(file, TemplateOptions.VirtualSan, config.GetSection<NetConfigurationSection>())).Message);
            }
            finally
            {
                // The temp file is deleted even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void TemplateSelectionOffersTheGivenScenariosWithOneChecked()
        {
            // The scenarios MainWindow.SelectTemplate offers when the datacenter holds no previous configuration.
            var model = new TemplateSelectionViewModel(new[] { TemplateOptions.VirtualSan, TemplateOptions.VirtualSanUpdate, TemplateOptions.InstallVCP, TemplateOptions.UpdateVCP });
            // Options keep the order they were given in, each shown by its title resource, and the
            // first one is checked at the start.
            Assert.Equal(new[] { Resources.VirtualSanTemplateTitle, Resources.VirtualSanUpdateTemplateTitle, Resources.InstallVCPTemplateTitle, Resources.UpdateVCPTemplateTitle }, model.Options.Select(o => o.DisplayName));
            Assert.Equal(TemplateOptions.VirtualSan, model.SelectedOption);

            model.Options[2].IsChecked = true;
            // With two options checked, reading SelectedOption throws a plain Exception with the
            // message Multi_Selected_Option; unchecking the first one leaves InstallVCP.
            Assert.Equal("Multi_Selected_Option", Assert.Throws<Exception>(() => model.SelectedOption).Message);
            model.Options[0].IsChecked = false;
            Assert.Equal(TemplateOptions.InstallVCP, model.SelectedOption);
            // The constructor refuses a list that holds only VirtualSanNode.
            Assert.Throws<ArgumentException>(() => new TemplateSelectionViewModel(new[] { TemplateOptions.VirtualSanNode }));
        }

        /// <summary>The update's admin password dialog, as UpdateTemplateViewModel fills it.</summary>
        [Fact]
        public void AdminPasswordDialogRefusesAConfirmationThatDiffers()
        {
            // The confirmation differs from the password, so Validate returns exactly one result;
            // once they match, it returns none.
            var dialog = new RalnezoAdminConfigurationViewModel(new RalnezoAdminConfiguration()) { Password = "Passw0rd!y", RepeatePassword = "Passw0rd!z" };
            Assert.Equal("Passwords do not match", Assert.Single(dialog.Validate()).Message);
            dialog.RepeatePassword = "Passw0rd!y";
            Assert.Empty(dialog.Validate());
        }
    }
}
