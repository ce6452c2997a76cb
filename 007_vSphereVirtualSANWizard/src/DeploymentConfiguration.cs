/*
 * Keeps a deployment's settings as a fixed set of configuration sections plus the host inventory,
 * and converts them to and from an XML template. Saving builds a ConfigurationTemplate through
 * ConfigurationTemplateHelper and serializes it with the shared serializer. Loading checks the
 * file against an embedded schema and a minimum version, cross-checks switches, adapters and
 * networks against the caller's live network section, and then builds a new configuration whose VM
 * and network sections are filled from the file. Target hosts, per-host networking and server
 * settings travel as plain members and are applied to the inventory later. Those Restore calls
 * need Inventory set first, and hosts must be restored before networking, because networking
 * lookups search TargetHosts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using EvveVex.SmartDeployment.Actions.GuestOs;
using EvveVex.SmartDeployment.Engine.Common;

using vSphereVirtualSANWizard.Model;

using Vim25Api;
using System.Net;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Every section gets this instance as its owner, and sections are looked up by type through
    /// GetSection, so a section type can only be used if exactly one instance of it is present.
    /// </summary>
    public class DeploymentConfiguration
    {
        /// <summary>
        /// Default for vmSection.UserName, used only by Load.
        /// </summary>
        private const string AdminName = "Administrator";
        /// <summary>
        /// Default for vmSection.RalnezoUserName, used only by Load.
        /// </summary>
        private const string RalnezoAdminName = "RalnezoAdmin";
        /// <summary>
        /// Lowest template Version attribute accepted when loading. For example, "3.0.3" is
        /// rejected and "3.0.4" and "3.1" are accepted. "3.0" is rejected because its missing build
        /// part counts as lower than 4.
        /// </summary>
        private static readonly Version _minSchemaVersion = new Version(3, 0, 4);

        /// <summary>
        /// Creates one instance of each of the five section types, so GetSection&lt;T&gt;() finds
        /// exactly one match for each. Load may later drop the pool section.
        /// </summary>
        public DeploymentConfiguration()
        {
            Sections = new ConfigurationSection[] { new StorageConfigurationSection(this), new NetConfigurationSection(this), new VmConfigurationSection(this), new GuestConfigurationSection(this), new PoolSettingConfigurationSection(this) };
        }


        /// <summary>
        /// Every discovered host. It is supplied by the caller and never written to XML. Most
        /// methods below return early or throw while it is null.
        /// </summary>
        [XmlIgnore]
        public HostEntity[] Inventory { get; set; }

        /// <summary>
        /// Hosts marked IsDeploymentTarget in Inventory. The filter runs again on every read, so
        /// flag changes show up at once and each read returns a new array.
        /// </summary>
        [XmlIgnore]
        public HostEntity[] TargetHosts
        {
            get
            {
                // An inventory that is null gives an empty array rather than null, so callers can
                // enumerate the result without a check.
                return Inventory?.Where(h => h.IsDeploymentTarget).ToArray() ?? new HostEntity[0];
            }
        }

        /// <summary>
        /// Per-host switch, NIC and port group layout kept by host name. SaveTargetHostsToXMLVar or
        /// LoadFromXmlTemplate fill it, and RestoreNetworkingConfiguration applies it to the target
        /// hosts.
        /// </summary>
        [XmlElement("HostNetworking")]
        public List<StorableHostNetworking> hostNetworkingXML { get; set; }

        /// <summary>
        /// Server settings carried over from a loaded template.
        /// RestoreServerConfigurationFromXMLVar reads them; when null, only the InstallVCP reset
        /// takes place.
        /// </summary>
        public EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.ServerConfiguration serverConfiguration { get; set; }

        /// <summary>
        /// One serializer for ConfigurationTemplate, shared by save and load, so its type mapping
        /// is built only once per process.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ConfigurationTemplate));

        /// <summary>
        /// Writes the current configuration as a template. File.Create overwrites an existing file.
        /// The flag decides whether per-host pool storage settings are included, and
        /// currentTemplate decides which IP and virtual disk fields are written.
        /// </summary>
        public void SaveToXmlTemplate(string fileName, TemplateOptions currentTemplate, bool isSaveExpertPoolConfigEnabled)
        {
            using (var fs = File.Create(fileName))
            {
                serializer.Serialize(fs, ConfigurationTemplateHelper.FromConfiguration(this, currentTemplate, isSaveExpertPoolConfigEnabled));
            }
        }

        /// <summary>
        /// Parses and checks a template, then returns a new configuration. In VirtualSanNode mode
        /// it also changes port groups inside srcNetSection and shares that section's
        /// VirtualNetwork with the result. The checks run in a fixed order: version, schema, switch
        /// and adapter existence, network names or static-IP rules, then DHCP conflicts. The first
        /// failing stage throws, and nothing is built before all stages pass.
        /// </summary>
        public static DeploymentConfiguration LoadFromXmlTemplate(string fileName, TemplateOptions currentTemplate, NetConfigurationSection srcNetSection)
        {
            var doc = new XmlDocument();

            // Only the two known template kinds get a schema. Any other value skips both the
            // version check and schema validation and goes straight to deserialization.
            string schemaXml = string.Empty;
            if (currentTemplate == TemplateOptions.VirtualSan)
                schemaXml = Properties.Resources.VsanXmlConfigurationSchema;
            else if (currentTemplate == TemplateOptions.VirtualSanNode)
                schemaXml = Properties.Resources.VsanNodeXmlConfigurationSchema;

            // build and check xml
            if (!string.IsNullOrEmpty(schemaXml))
            {
                using (var stringReader = new StringReader(schemaXml))
                {
                    // Schema read events go to an empty handler, so they do not throw at this
                    // point.
                    doc.Schemas.Add(XmlSchema.Read(stringReader, (s, e) => { }));
                }

                // The document is loaded after the schema is attached so that the Validate call
                // below checks it against that schema.
                doc.Load(fileName);

                // The version is checked before schema validation, so a file that is too old
                // reports its version problem rather than schema errors.
                ValidateXmlTemplateVersion(doc);


                var errors = new List<string>();

                // Only Error severity is collected; warnings are dropped. All errors are joined
                // with new lines into one exception instead of stopping at the first.
                doc.Validate((s, e) =>
                {
                    if (e.Severity == XmlSeverityType.Error)
                    {
                        errors.Add(e.Message);
                    }
                });

                if (errors.Any())
                {
                    throw new XmlSchemaException(String.Join(Environment.NewLine, errors));
                }
            }

            // This check comes after schema validation, so a malformed file still reports its
            // schema errors even when no network section was given.
            if (srcNetSection == null)
            {
                throw new Exception("LoadFromXmlTemplate() srcNetSection == null");
            }

            ConfigurationTemplate xmlTemplate;
            // The file is opened a second time and deserialized through the shared serializer; the
            // validated XmlDocument is used only for checking.
            using (var fs = File.OpenRead(fileName))
            {
                xmlTemplate = (ConfigurationTemplate)serializer.Deserialize(fs);
            }

            // Pairs of (host, adapter name) for adapters that the host does not have, or for every
            // adapter of a switch whose host is unknown.
            var errorVirtualSwitches = new List<Tuple<string, string>>();
            // Read-only switches that are missing on their host, or whose host is unknown.
            var errorVirtualSwitchesTemplate = new List<ConfigurationTemplate.VirtualSwitchConfiguration>();
            // Pairs of (read-only switch, adapter) where the adapter exists but is not attached to
            // that switch on the host.
            var errorVirtualSwitchesBindings = new List<Tuple<ConfigurationTemplate.VirtualSwitchConfiguration, string>>();

            foreach (var xmlSwitch in xmlTemplate.Network.VirtualSwitches)
            {
                // Hosts are matched by their parent's name, ignoring case. The result is null when
                // the template names a host the network section does not know.
                var hostNetworking = srcNetSection.Hosts.FirstOrDefault(h => string.Equals(h.Parent.Name, xmlSwitch.Host, StringComparison.OrdinalIgnoreCase));

                foreach (var xmlPhysicalAdapter in xmlSwitch.PhysicalAdapters)
                {
                    // With an unknown host, every adapter of the switch is reported as unknown,
                    // since none of them can be checked.
                    if (hostNetworking == null)
                    {
                        errorVirtualSwitches.Add(new Tuple<string, string>(xmlSwitch.Host, xmlPhysicalAdapter.Name));
                        continue;
                    }

                    if (!hostNetworking.PhysicalNics.Any(pa => string.Equals(pa.Name, xmlPhysicalAdapter.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        errorVirtualSwitches.Add(new Tuple<string, string>(xmlSwitch.Host, xmlPhysicalAdapter.Name));
                    }
                }


                // Only read-only switches must already exist, with their adapters already bound;
                // other switches are created later from the template.
                if (xmlSwitch.ReadOnly)
                {
                    if (hostNetworking == null)
                    {
                        errorVirtualSwitchesTemplate.Add(xmlSwitch);
                        // Skips the binding check, since there is no host to compare against.
                        continue;
                    }

                    if (!hostNetworking.Switches.Any(s => string.Equals(s.Name, xmlSwitch.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        errorVirtualSwitchesTemplate.Add(xmlSwitch);
                    }
                    else
                    {
                        var vSiwtch = hostNetworking.Switches.First(s => string.Equals(s.Name, xmlSwitch.Name, StringComparison.OrdinalIgnoreCase));// VirtualSwitch read from template and ESXi host match

                        foreach (var xmlPhysicalAdapter in xmlSwitch.PhysicalAdapters)
                        {
                            // The adapter must exist on the host and already report this switch as
                            // its own. An adapter bound to another switch counts as a binding
                            // error.
                            if (!hostNetworking.PhysicalNics.Any(pa => string.Equals(pa.Name, xmlPhysicalAdapter.Name, StringComparison.OrdinalIgnoreCase) && string.Equals(pa.Switch, vSiwtch.Name, StringComparison.OrdinalIgnoreCase)))
                            {
                                errorVirtualSwitchesBindings.Add(new Tuple<ConfigurationTemplate.VirtualSwitchConfiguration, string>(xmlSwitch, xmlPhysicalAdapter.Name));
                            }
                        }
                    }
                }
            }

            // The lists are reported one at a time, in this order: unknown read-only switches,
            // then unknown adapters, then wrong bindings. If a file has both an unknown switch and
            // an unknown adapter, only the switch error is shown.
            if (errorVirtualSwitchesTemplate.Any())
            {
                throw new XmlSchemaException(
                    String.Format(Properties.Resources.XmlConfigUnknownVirtualSwitches,
                        string.Join(",", errorVirtualSwitchesTemplate.Select(s => s.Name + " (" + s.Host + ")"))));
            }

            if (errorVirtualSwitches.Any())
            {
                throw new XmlSchemaException(
                    String.Format(Properties.Resources.XmlConfigUnknownPhysicalAdapters,
                        String.Join(",", errorVirtualSwitches.Select(a => a.Item2 + " (" + a.Item1 + ")"))));
            }

            if (errorVirtualSwitchesBindings.Any())
            {
                throw new XmlSchemaException(
                    String.Format(Properties.Resources.XmlConfigUnknownVirtualSwitchesBindings,
                        String.Join(",", errorVirtualSwitchesBindings.Select(s => s.Item1.Name + " - " + s.Item2 + " (" + s.Item1.Host + ")"))));
            }

            if (currentTemplate == TemplateOptions.VirtualSanNode)
            {
                // A node template may only refer to port groups that already exist. This also lets
                // the later First() lookups by name in node mode find a match.
                var invalidNetworkConfigs = xmlTemplate.Network.Networks.Where(n => !srcNetSection.VirtualNetwork.PortGroups.Any(pg => string.Equals(pg.Name, n.Name, StringComparison.OrdinalIgnoreCase))).ToArray();

                if (invalidNetworkConfigs.Any())
                {
                    throw new XmlSchemaException(
                        String.Format(Properties.Resources.XmlConfigUnknownNetworks,
                            String.Join(",", invalidNetworkConfigs.Select(n => n.Name))));
                }
            }

            if (currentTemplate == TemplateOptions.VirtualSan)
            {
                // For a fresh deployment, a network that is not Management fails when DHCP is
                // true, when CIDR or IPRange is blank, when DNS is given, or when a Gateway is
                // set. For example, a non-management network with DHCP true, or with a gateway, is
                // listed. Enum.Parse throws if Type is not a PortGroupType name.
                var invalidAssumedDhcpNetworkConfigs = xmlTemplate.Network.Networks.Where(n => PortGroupType.Management != (PortGroupType)Enum.Parse(typeof(PortGroupType), n.Type) && (
                    !(!n.DHCP.GetValueOrDefault() && !string.IsNullOrWhiteSpace(n.CIDR) && !string.IsNullOrWhiteSpace(n.IPRange) && n.DNS == null) ||
                    !string.IsNullOrEmpty(n.Gateway))).ToArray();

                if (invalidAssumedDhcpNetworkConfigs.Any())
                {
                    throw new XmlSchemaException(
                        String.Format(Properties.Resources.XmlConfigNetworkTypeConfigInvalid,
                            String.Join(",", invalidAssumedDhcpNetworkConfigs.Select(n => n.Name))));
                }
            }

            // The target host string and server settings are only stored here; applying them to an
            // inventory takes the Restore methods after Inventory is assigned.
            var config = new DeploymentConfiguration()
            {
                TargetHosts_XML = xmlTemplate.TargetHosts_XML,
                serverConfiguration = xmlTemplate.ServerConfiguration,
            };

            var vmSection = config.GetSection<VmConfigurationSection>();
            vmSection.AutoCreatePool = xmlTemplate.VM.AutoCreatePool;
            vmSection.CpuCount = xmlTemplate.VM.CPU;
            vmSection.DiskSize = (long)xmlTemplate.VM.DiskSizeGB;
            vmSection.DnsSuffix = xmlTemplate.VM.DnsSuffix;
            // An empty or missing group name falls back to the application setting, while
            // LanguagePackTag and NtpServer below fall back only when null, so an empty string
            // stays empty for them.
            vmSection.ServerGroupName = string.IsNullOrEmpty(xmlTemplate.VM.ServerGroupName) ? Properties.Settings.Default.ServerGroupName : xmlTemplate.VM.ServerGroupName;
            // Throws if the stored text is not a HostStorageType name; the save path writes the
            // enum name, so round trips parse.
            vmSection.HostStorageType = (HostStorageType)Enum.Parse(typeof(HostStorageType), xmlTemplate.VM.HostStorageType);
            vmSection.RamSize = xmlTemplate.VM.RAM;
            vmSection.RegisterVCenterAsHost = xmlTemplate.VM.RegisterVCenterAsHost;
            vmSection.TimeZone = xmlTemplate.VM.TimeZone;
            vmSection.LanguagePackTag = xmlTemplate.VM.LanguagePackTag ?? Properties.Settings.Default.LanguagePackTag;
            vmSection.NtpServer = xmlTemplate.VM.NtpServer ?? Properties.Settings.Default.NtpServer;
            // Only the VirtualSan template counts as a fresh deployment; a node template extends
            // an existing setup.
            vmSection.IsFreshDeployment = currentTemplate == TemplateOptions.VirtualSan;

            // Virtual disk values are read only for VirtualSan and only when the element exists.
            // Otherwise the section keeps whatever values the new instance starts with.
            if (currentTemplate == TemplateOptions.VirtualSan && xmlTemplate.VirtualDisk != null)
            {
                vmSection.CreateVirtualDisk = xmlTemplate.VirtualDisk.Create;
                vmSection.CreateVimDatastore = xmlTemplate.VirtualDisk.VimDatastore;
                vmSection.VirtualDiskName = xmlTemplate.VirtualDisk.Name;
                vmSection.VirtualDiskSize = xmlTemplate.VirtualDisk.SizeGB;
            }

            var netSection = config.GetSection<NetConfigurationSection>();

            // Collects one port group per template network; they are merged or wrapped below,
            // depending on the template kind.
            var ports = new List<VmPortGroup>();
            xmlTemplate.Network.Networks.ToList().ForEach(xmlNetworkBinding =>
            {
               var portGroup = new VmPortGroup();


                // Target networks get the extended type so they can carry initiator IPs. A null
                // Type leaves a plain VmPortGroup.
                if (xmlNetworkBinding.Type != null)
                {
                    var t = (PortGroupType)Enum.Parse(typeof(PortGroupType), xmlNetworkBinding.Type);
                    if (t == PortGroupType.Target)
                    {
                        portGroup = new ExtendedVmPortGroup();
                    }
                }

                // Addressing fields are parsed only for VirtualSan. In node mode they come from
                // the existing port groups instead. A CIDR of "24" becomes prefix 24, an empty one
                // becomes 0, and an empty IPRange leaves Network null.
                if (currentTemplate == TemplateOptions.VirtualSan)
                {
                    portGroup.GroupType = (PortGroupType)Enum.Parse(typeof(PortGroupType), xmlNetworkBinding.Type);
                    portGroup.UseDhcp = xmlNetworkBinding.DHCP.GetValueOrDefault();
                    portGroup.Cidr = String.IsNullOrEmpty(xmlNetworkBinding.CIDR) ? (byte)0 : byte.Parse(xmlNetworkBinding.CIDR);
                    portGroup.Network = String.IsNullOrEmpty(xmlNetworkBinding.IPRange) ? null : IPAddress.Parse(xmlNetworkBinding.IPRange);

                    // Gateway and DNS apply only to a management network with static addressing;
                    // other networks were already required to have neither.
                    if (portGroup.GroupType == PortGroupType.Management && !portGroup.UseDhcp)
                    {
                        portGroup.DefaultGateway = String.IsNullOrEmpty(xmlNetworkBinding.Gateway) ? null : IPAddress.Parse(xmlNetworkBinding.Gateway);
                        portGroup.DnsServers = xmlNetworkBinding.DNS?.Select(a => IPAddress.Parse(a.IP)).ToArray();
                    }
                }

                portGroup.Name = xmlNetworkBinding.Name;

                // Static IPs are taken only from bindings that have an IP, but expert mode is
                // recorded for every binding. VLAN IDs exist only for expert-mode hosts, and an
                // empty VlanId becomes 0.
                portGroup.StaticIpBindings = xmlNetworkBinding.HostBindings.Where(hb => !string.IsNullOrEmpty(hb.IP)).Select(hb => new StaticIpBinding { HostName = hb.Host, StaticIp = IPAddress.Parse(hb.IP) }).ToList();
                portGroup.ExpertModeBindings = xmlNetworkBinding.HostBindings.Select(hb => new ExpertModeBinding { HostName = hb.Host, UseExpertMode = hb.ExpertMode.Value }).ToList();
                portGroup.VlanIds = xmlNetworkBinding.HostBindings.Where(hb => hb.ExpertMode.Value).Select(hb => new VlanIdBinding { HostName = hb.Host, VlanId = !String.IsNullOrEmpty(hb.VlanId) ? int.Parse(hb.VlanId) : 0 }).ToList();

                if (portGroup is ExtendedVmPortGroup)
                {
                    var p = portGroup as ExtendedVmPortGroup;
                    // Initiator IPs are kept only for expert-mode hosts that give one, matching
                    // how VLAN IDs are filtered.
                    p.InitiatorIPs = xmlNetworkBinding.HostBindings.Where(hb => !string.IsNullOrEmpty(hb.InitiatorIP) && hb.ExpertMode.Value).Select(hb => new StaticIpBinding { HostName = hb.Host, StaticIp = IPAddress.Parse(hb.InitiatorIP) }).ToList();
                }

                // A static management network with host IPs but no expert-mode host is switched to
                // expert mode on every host with VLAN 0. For example, two bindings with IPs and
                // ExpertMode false both become expert mode with VLAN 0, so their static IPs are
                // kept by the checks and merges below.
                if (portGroup.GroupType == PortGroupType.Management && !portGroup.UseDhcp && portGroup.StaticIpBindings.Any() && portGroup.ExpertModeBindings.All(x => !x.UseExpertMode))
                {
                    portGroup.ExpertModeBindings.ForEach(x => x.UseExpertMode = true);
                    portGroup.VlanIds = xmlNetworkBinding.HostBindings.Select(hb => new VlanIdBinding { HostName = hb.Host, VlanId = 0 }).ToList();
                }


                ports.Add(portGroup);
            });

            // Static IPs cannot be used on a DHCP network. In node mode the DHCP flag comes from
            // the existing port group of the same name, otherwise from the parsed one. The message
            // shows the first static IP.
            foreach (var port in ports.Where(p => p.StaticIpBindings.Any()))
            {
                var srcPort = currentTemplate == TemplateOptions.VirtualSanNode
                    ? srcNetSection.VirtualNetwork.PortGroups.First(pg => string.Equals(pg.Name, port.Name, StringComparison.OrdinalIgnoreCase))
                    : port;

                if (srcPort.UseDhcp)
                {
                    throw new XmlSchemaException(
                        String.Format(Properties.Resources.XmlConfigNetworkBindingDhcpCustomPortInvalid,
                            port.Name, port.StaticIpBindings.First().StaticIp_XML));
                }
            }

            // In node mode the template is merged into the existing port groups host by host.
            // Entries for hosts named in the template replace the old ones, and entries for other
            // hosts stay.
            if (currentTemplate == TemplateOptions.VirtualSanNode)
            {
                // Example: the source has expert mode entries for hosts A and B, and the template
                // has one for B, so the result is A's old entry followed by B's template entry.
                ports.Where(p => p.ExpertModeBindings.Any()).ToList().ForEach(xmlPortGroup =>
                {
                    srcNetSection.VirtualNetwork.PortGroups.Where(srcPortGroup => string.Equals(srcPortGroup.Name, xmlPortGroup.Name, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(srcPortGroup =>
                        srcPortGroup.ExpertModeBindings = srcPortGroup.ExpertModeBindings
                        .Where(srcExpertModeBinding => xmlPortGroup.ExpertModeBindings.All(xmlExpertModeBinding => !string.Equals(xmlExpertModeBinding.HostName, srcExpertModeBinding.HostName, StringComparison.OrdinalIgnoreCase)))
                        .Concat(xmlPortGroup.ExpertModeBindings)
                        .ToList());
                });

                // Static IPs are merged only for management port groups, or when some template
                // expert-mode host has no static IP in the source yet. Otherwise existing static
                // IPs are left as they are.
                srcNetSection.VirtualNetwork.PortGroups.ForEach(srcPortGroup =>
                {
                    var xmlPortGroup = ports.FirstOrDefault(p => string.Equals(p.Name, srcPortGroup.Name, StringComparison.OrdinalIgnoreCase));

                    if (xmlPortGroup != null && xmlPortGroup.StaticIpBindings.Any() &&
                    (srcPortGroup.GroupType == PortGroupType.Management || xmlPortGroup.ExpertModeBindings.Any(ex => ex.UseExpertMode && srcPortGroup.StaticIpBindings.All(x => !string.Equals(x.HostName, ex.HostName, StringComparison.OrdinalIgnoreCase)))))
                    {
                        srcPortGroup.StaticIpBindings = srcPortGroup.StaticIpBindings
                        .Where(srcExpertModeBinding => xmlPortGroup.StaticIpBindings.All(xmlExpertModeBinding => !string.Equals(xmlExpertModeBinding.HostName, srcExpertModeBinding.HostName, StringComparison.OrdinalIgnoreCase)))
                        .Concat(xmlPortGroup.StaticIpBindings)
                        .ToList();
                    }
                });

                // Old VLAN entries are dropped for every template host with a VLAN entry, ignoring
                // case. Template VLANs are then added back only for hosts whose name exactly
                // matches an expert-mode entry, compared with case.
                ports.Where(p => p.VlanIds.Any()).ToList().ForEach(xmlPortGroup =>
                {
                    srcNetSection.VirtualNetwork.PortGroups.Where(srcPortGroup => string.Equals(srcPortGroup.Name, xmlPortGroup.Name, StringComparison.OrdinalIgnoreCase)).ToList().ForEach(srcPortGroup =>
                    {
                        srcPortGroup.VlanIds = srcPortGroup.VlanIds
                        .Where(srcExpertModeBinding => xmlPortGroup.VlanIds.All(xmlExpertModeBinding => !string.Equals(xmlExpertModeBinding.HostName, srcExpertModeBinding.HostName, StringComparison.OrdinalIgnoreCase)))
                        .Concat(xmlPortGroup.VlanIds.Where(x => xmlPortGroup.ExpertModeBindings.FirstOrDefault(ex => ex.HostName.Equals(x.HostName) && ex.UseExpertMode) != null))
                        .ToList();
                    });
                });

                // Same merge for initiator IPs. The source port group of the same name is read
                // through the extended type so that its initiator list can be replaced.
                ports.Where(p => p is ExtendedVmPortGroup && (p as ExtendedVmPortGroup).InitiatorIPs.Any()).ToList().ForEach(p =>
                {
                    var xmlPortGroup = (ExtendedVmPortGroup)p;
                    srcNetSection.VirtualNetwork.PortGroups.Where(srcPortGroup => string.Equals(srcPortGroup.Name, xmlPortGroup.Name, StringComparison.OrdinalIgnoreCase)).Select(srcPortGroup => srcPortGroup as ExtendedVmPortGroup).ToList().ForEach(srcPortGroup =>
                    {
                        srcPortGroup.InitiatorIPs = srcPortGroup.InitiatorIPs
                        .Where(srcExpertModeBinding => xmlPortGroup.InitiatorIPs.All(xmlExpertModeBinding => !string.Equals(xmlExpertModeBinding.HostName, srcExpertModeBinding.HostName, StringComparison.OrdinalIgnoreCase)))
                        .Concat(xmlPortGroup.InitiatorIPs.Where(x => xmlPortGroup.ExpertModeBindings.FirstOrDefault(ex => ex.HostName.Equals(x.HostName) && ex.UseExpertMode) != null))
                        .ToList();
                    });
                });

                // The result shares the caller's VirtualNetwork object, so later edits through
                // either configuration affect both.
                netSection.VirtualNetwork = srcNetSection.VirtualNetwork;
            }
            else
            {
                // A fresh deployment gets a new network made only from the parsed port groups.
                netSection.VirtualNetwork = new VirtualNetwork(ports.ToArray());
            }

            // Builds one saved networking entry per storage host in the template, using only
            // network and switch entries whose host matches that name, ignoring case.
            // RestoreNetworkingConfiguration later applies these entries to the live hosts.
            config.hostNetworkingXML = xmlTemplate.Storages.Select(host =>
            {
                // Switches are this host's entries with at least one adapter, deduplicated by
                // exact name; a flag is true only if every entry with that name, on any host, has
                // it. An adapter listed under several switches is kept once, with the first
                // switch. There is one binding per switch entry on this host, holding its distinct
                // adapters and the networks bound to it.
                HostNetworking xml_host_network = new HostNetworking
                {
                    HostPortGroups = xmlTemplate.Network.Networks.SelectMany(n =>
                            n.HostBindings.Where(hb => string.Equals(hb.Host, host.HostName, StringComparison.OrdinalIgnoreCase)).Select(hb => new HostPortGroup { Name = n.Name, Switch = hb.VirtualSwitch })
                        ).ToList(),
                    Switches = xmlTemplate.Network.VirtualSwitches.Where(s =>
                            s.PhysicalAdapters.Any(pa => string.Equals(s.Host, host.HostName, StringComparison.OrdinalIgnoreCase))
                        ).Select(s => s.Name).Distinct().Select(s => new VirtualSwitch
                        {
                            Name = s,
                            IsManagement = xmlTemplate.Network.VirtualSwitches.Where(sw => string.Equals(sw.Name, s, StringComparison.OrdinalIgnoreCase)).All(sw => sw.IsManagement), //if Is_Management is present for all vSwitches
                            ReadOnly = xmlTemplate.Network.VirtualSwitches.Where(sw => string.Equals(sw.Name, s, StringComparison.OrdinalIgnoreCase)).All(sw => sw.ReadOnly)
                        }).ToList(),
                    PhysicalNics = xmlTemplate.Network.VirtualSwitches
                        .SelectMany(s => s.PhysicalAdapters
                                .Where(pa => string.Equals(s.Host, host.HostName, StringComparison.OrdinalIgnoreCase))
                                .Select(ps => new { PhysicalAdapterName = ps.Name, SwitchName = s.Name }))
                        .GroupBy(p => p.PhysicalAdapterName).Select(p => new PhysicalNic { Name = p.Key, Switch = p.First().SwitchName }).ToList(),
                    SwitchBindings = xmlTemplate.Network.VirtualSwitches.Where(s => string.Equals(s.Host, host.HostName, StringComparison.OrdinalIgnoreCase)).Select(s => new VirtualSwitchBinding { SwitchName = s.Name, PhysicalNics = xmlTemplate.Network.VirtualSwitches.Where(sw => string.Equals(sw.Name, s.Name, StringComparison.OrdinalIgnoreCase) && string.Equals(sw.Host, host.HostName, StringComparison.OrdinalIgnoreCase)).SelectMany(sw => sw.PhysicalAdapters).Select(pa => pa.Name).Distinct().ToList(), PortGroups = xmlTemplate.Network.Networks.Where(n => n.HostBindings.Any(hb => string.Equals(hb.Host, host.HostName, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(hb.VirtualSwitch, s.Name, StringComparison.OrdinalIgnoreCase))).Select(n => n.Name).ToList() }).ToList()
                };

                // Keyed by the storage host name, which RestoreNetworkingConfigurationOneHost
                // later matches exactly against TargetHosts names.
                return new StorableHostNetworking
                {
                    name = host.HostName,
                    hostNetworking = xml_host_network
                };

            }).ToList();

            return config;
        }

        private static void ValidateXmlTemplateVersion(XmlDocument doc)
        {
            string version = doc.DocumentElement?.Attributes["Version"]?.Value;
            if (string.IsNullOrWhiteSpace(version))
            {
                throw new Exception("Version must be specified.");
            }

            if (!Version.TryParse(version, out var templateVersion))
            {
                throw new Exception("Version must be specified in correct format.");
            }

            if (templateVersion < _minSchemaVersion)
            {
                throw new Exception($"The specified version {templateVersion} is less than minimal supported {_minSchemaVersion}.");
            }
        }

        /// <summary>
        /// Target hosts as text: entries separated by commas, each holding host, datastore and VM
        /// name separated by semicolons, such as "h1;ds1;vm1,h2;ds2;vm2".
        /// </summary>
        [XmlElement("TargetHosts")]
        public string TargetHosts_XML { get; set; }

        /// <summary>
        /// Rebuilds the text form and the per-host networking list from the current targets. Each
        /// target must have a TargetDatastore, because its name is read directly. With no inventory
        /// the text becomes empty and hostNetworkingXML is left untouched.
        /// </summary>
        public void SaveTargetHostsToXMLVar()
        {
            TargetHosts_XML = "";
            if (Inventory == null) return;
            string host_sep = ",";

            TargetHosts_XML = string.Join(host_sep, Inventory?.Where(h => h.IsDeploymentTarget).ToList().Select(e => e.Name + ";" + e.Storage.TargetDatastore.name + ";" + e.VmName));

            List<StorableHostNetworking> newHostNetworkingXML = new List<StorableHostNetworking>();
            foreach (HostEntity host in TargetHosts)
            {
                newHostNetworkingXML.Add(new StorableHostNetworking()
                {
                    name = host.Name,
                    hostNetworking = host.Networking,
                });
            }

            // The whole list is replaced, so hosts that are no longer targets drop out of the
            // saved networking.
            hostNetworkingXML = newHostNetworkingXML;
        }

        //restore networking configuration from hostNetworkingXML (target hosts must exist before, that's why it's separated)
        public void RestoreNetworkingConfiguration(TemplateOptions currentTemplate)
        {
            // Applies each saved entry to the target host of the same name; the first failing host
            // stops the loop, and hosts already processed keep their changes.
            foreach (StorableHostNetworking storable in hostNetworkingXML)
            {
                RestoreNetworkingConfigurationOneHost(storable.name, storable.hostNetworking, currentTemplate);
            }
        }

        /// <summary>
        /// TargetHosts.First throws if the host is not a current target, even when the saved entry
        /// has no switch bindings. Configured NICs must exist on the host, port group names must be
        /// non-blank and unique, and the host's switch bindings are reconciled with the saved ones.
        /// </summary>
        private void RestoreNetworkingConfigurationOneHost(string hostname, HostNetworking hostNetworking_config, TemplateOptions currentTemplate)
        {
            HostEntity host = TargetHosts.First(h => h.Name == hostname);
            if (hostNetworking_config.SwitchBindings == null) return;

            HostNetworking hostNetworking_host = host.Networking;
            // Stops at the first configured NIC whose name, compared exactly, is not present on
            // the host.
            hostNetworking_config.PhysicalNics.Where(e => hostNetworking_host.PhysicalNics.All(he => he.Name != e.Name)).ToList().ForEach(notexistelem => { throw new Exception("RestoreNetworkingConfigurationOneHost " + hostname + ", NIC not exist! " + notexistelem.Name); });

            // The comparison keeps read-only switches: host switches that are not read-only are
            // dropped and replaced by the saved switches that are not read-only.
            host.Networking.Switches.RemoveAll(s => !s.ReadOnly == true);
            host.Networking.Switches.AddRange(hostNetworking_config.Switches.Where(s => !s.ReadOnly == true));

            var hostPortGroups = hostNetworking_config.HostPortGroups;

            string duplicatePortsNames = "";
            // Pairwise name check with exact comparison. For names A, B, A, A the pairs (1,3),
            // (1,4) and (3,4) match, so the message lists "A, A, A", and the final ", " is cut off
            // before throwing.
            for (int i = 0; i < hostPortGroups.Count; i++)
            {
                if (String.IsNullOrWhiteSpace(hostPortGroups[i].Name))
                {
                    throw new Exception("RestoreNetworkingConfigurationOneHost " + hostname + ", one or more network ports have invalid name.");
                }

                for (int j = i + 1; j < hostPortGroups.Count; j++)
                {
                    if (hostPortGroups[i].Name?.Equals(hostPortGroups[j].Name) == true)
                    {
                        duplicatePortsNames += hostPortGroups[i].Name + ", ";
                    }
                }
            }

            if (!String.IsNullOrWhiteSpace(duplicatePortsNames))
                throw new Exception("RestoreNetworkingConfigurationOneHost " + hostname + ", Duplicate name/s : "
                    + duplicatePortsNames.Substring(0, duplicatePortsNames.Length - 2) + ".");

            //VirtualSwitchBindings
            foreach (VirtualSwitchBinding swb in hostNetworking_config.SwitchBindings)
            {
                // A binding for a new switch name is added as it stands. For an existing one,
                // missing port groups are added and extra ones removed, each change logged, so the
                // port groups end up matching the saved list.
                var existingswb = host.Networking.SwitchBindings.FirstOrDefault(s => String.Equals(s.SwitchName, swb.SwitchName, StringComparison.OrdinalIgnoreCase));
                if (existingswb == null)
                {
                    host.Networking.SwitchBindings.Add(swb);
                }
                else
                {
                    swb.PortGroups.Where(e => !existingswb.PortGroups.Contains(e)).ToList().ForEach(notexistelem => { Log.LogInfo("RestoreNetworkingConfigurationOneHost Add " + notexistelem + " for " + existingswb.SwitchName); existingswb.PortGroups.Add(notexistelem); });
                    existingswb.PortGroups.Where(e => !swb.PortGroups.Contains(e)).ToList().ForEach(wrongexistelem => { Log.LogInfo("RestoreNetworkingConfigurationOneHost Delete " + wrongexistelem + " for " + existingswb.SwitchName); existingswb.PortGroups.Remove(wrongexistelem); });

                    // Adapters are replaced only on switches that are not read-only. Read-only
                    // switches keep their host adapters, which loading already checked against the
                    // template.
                    if (!host.Networking.Switches.FirstOrDefault(sw => String.Equals(sw.Name, swb.SwitchName, StringComparison.OrdinalIgnoreCase)).ReadOnly)
                    {
                        existingswb.SwitchName = swb.SwitchName;
                        existingswb.PhysicalNics.Clear();
                        existingswb.PhysicalNics.AddRange(swb.PhysicalNics.ToArray());
                    }
                }
            }

            // Except for node templates, host bindings for switches not in the saved configuration
            // are removed. A node template keeps bindings it does not mention.
            if (currentTemplate != TemplateOptions.VirtualSanNode)
            {
                host.Networking.SwitchBindings.RemoveAll(swb => !hostNetworking_config.SwitchBindings.Any(swb_config => String.Equals(swb_config.SwitchName, swb.SwitchName, StringComparison.OrdinalIgnoreCase)));
            }

        }

        /// <summary>
        /// Clears every host's target flag, datastore and VM name, then marks the hosts listed in
        /// TargetHosts_XML. Names are matched exactly. A duplicate host name throws from
        /// Dictionary.Add, and an entry without a semicolon throws when its datastore part is read.
        /// </summary>
        public void RestoreTargetHostsFromXMLVar()
        {
            if (Inventory == null) return;

            // The inner loop clears VmName on each inventory entry whose name matches, ignoring
            // case, so after the pass every entry's VM name is empty.
            Inventory?.ToList().ForEach(e => { e.IsDeploymentTarget = false; e.Storage.TargetDatastore = null; foreach (var i in Inventory) { if (String.Equals(e.Name, i.Name, StringComparison.OrdinalIgnoreCase)) i.VmName = ""; } });

            if (string.IsNullOrEmpty(TargetHosts_XML)) return;

            List<string> host_ds_vm = TargetHosts_XML.Split(',').ToList();

            Dictionary<string, string> hosts_ds = new Dictionary<string, string>();
            Dictionary<string, string> hosts_vm = new Dictionary<string, string>();


            foreach (string host_ds in host_ds_vm)
            {
                string[] parts_host_ds = host_ds.Split(';');
                hosts_ds.Add(parts_host_ds[0], parts_host_ds[1]);
                // The VM name is optional: "h1;ds1" marks h1 as a target and leaves its VM name
                // empty.
                if (parts_host_ds.Length >= 3)
                {
                    hosts_vm.Add(parts_host_ds[0], parts_host_ds[2]);
                }        
            }

            foreach (var e in Inventory)
            {
                // A host is marked only when it owns a datastore with the exact saved name;
                // otherwise its entry stays in the dictionary and is reported.
                if (hosts_ds.Keys.Contains(e.Name) && e.Storage.Datastores.Where(d => d.name == hosts_ds[e.Name]).FirstOrDefault() != null)
                {
                    e.IsDeploymentTarget = true;
                    string ds_name = hosts_ds[e.Name];
                    e.Storage.TargetDatastore = e.Storage.Datastores.Where(d => d.name == ds_name).FirstOrDefault();
                    if (hosts_vm.ContainsKey(e.Name)) { 
                        e.VmName = hosts_vm[e.Name];
                    }
                    

                    hosts_ds.Remove(e.Name);
                }
            }

            // Matched hosts stay marked when this throws. For example, "h1;ds1,h2;ds9", where h2
            // has no ds9, marks h1 and then reports "h2-ds9".
            if (hosts_ds.Keys.Count != 0)
            {
                string hosts_not_found = "";
                hosts_ds.Keys.ToList().ForEach(k => { hosts_not_found = hosts_not_found + k + "-" + hosts_ds[k] + "\r\n"; });

                string msg = "Hosts/Datastores not found: \r\n " + hosts_not_found;

                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Resets InstallVCP on every host, then applies the saved plugin choices and, when pool
        /// creation is automatic and loading is enabled, the per-host storage devices. Saved host
        /// names that match nothing throw after the matching hosts have been updated.
        /// </summary>
        public void RestoreServerConfigurationFromXMLVar(bool isLoadExpertPoolConfigEnabled)
        {
            if (Inventory == null) return;
            Inventory?.ToList().ForEach(e => { e.InstallVCP = false;});
            if (serverConfiguration == null) return;

            // Load server configuration in miscellanous section
            if (serverConfiguration.MiscConfiguration != null)
            {
                var hostVCPDictionary = new Dictionary<string, bool>();

                foreach (var server in serverConfiguration.MiscConfiguration)
                {
                    // Dictionary.Add throws when two saved entries have the same host name.
                    hostVCPDictionary.Add(server.HostName, server.InstallvCenterPlugin);
                }

                foreach (var e in Inventory)
                {
                    if (hostVCPDictionary.Keys.Contains(e.Name))
                    {
                        e.InstallVCP = hostVCPDictionary[e.Name];
                        hostVCPDictionary.Remove(e.Name);
                    }
                }

                if (hostVCPDictionary.Keys.Count != 0)
                {
                    string serverNotFound = string.Join(",\r\n", hostVCPDictionary.Keys.ToList());
                    string errorMessage = "Host names not found in StoreConfiguration: \r\n" + serverNotFound;

                    throw new Exception(errorMessage);
                }
            }

            // Reads the AutoCreatePool flag from the VM section; pool settings are applied only
            // when it is set.
            bool isAutoPoolCreation = this.GetSection<VmConfigurationSection>().AutoCreatePool;

            //Load server configuration in expert pool configuration section
            if (isAutoPoolCreation == true)
            {
                if (serverConfiguration.ExpertPoolConfig != null & isLoadExpertPoolConfigEnabled)
                {
                    PoolSettingConfigurationSection poolConfigSection = this.GetSection<PoolSettingConfigurationSection>();

                    // Available disks by host name. ToDictionary throws on duplicate names, and
                    // GetSection throws if Load removed the pool section.
                    var inventoryDictionary = poolConfigSection.Hosts.ToDictionary(host => host.Parent.Name, host => host.AvailableDisks);

                    if (poolConfigSection.HostStorageSettings == null)
                    {
                        poolConfigSection.HostStorageSettings = new Dictionary<string, HostStorageSettings>();
                    }


                    // Saved pool entries by host name; a duplicate host name throws.
                    var hostStorageDetails = serverConfiguration.ExpertPoolConfig.ToDictionary(poolInfo => poolInfo.HostName, poolInfo => poolInfo);

                    foreach (var hostItem in Inventory)
                    {
                        // A host needs both a saved entry and a pool section entry. Saved entries
                        // that miss either stay in the dictionary and cause the error below.
                        if (hostStorageDetails.Keys.Contains(hostItem.Name) && inventoryDictionary.Keys.Contains(hostItem.Name))
                        {

                            var poolInfo = hostStorageDetails[hostItem.Name];
                            var availableDisks = inventoryDictionary[hostItem.Name];
                            // Each saved device must match an available disk by both display name
                            // and device path. The projection is lazy, so the unmatched-device
                            // exception fires when ToList runs in the settings below. MaxTier 3
                            // gives tier choices [1, 2, 3], and 0 gives none.
                            var storageDevices = poolInfo.StorageDeviceList.Select(p =>
                            {
                                var disk = availableDisks?.FirstOrDefault(d => d.displayName == p.DisplayName && d.devicePath == p.DevicePath);
                                if (disk == null)
                                {
                                    throw new Exception(string.Format(Properties.Resources.LoadXmlUnmatchedDevicesError, hostItem.Name, p.DisplayName, p.DevicePath));
                                }

                                return new StorageDeviceItem()
                                {
                                    DisplayName = p.DisplayName,
                                    DevicePath = p.DevicePath,
                                    Capacity = p.Capacity,
                                    ActualCapacity = p.ActualCapacity,
                                    MaxTier = Enumerable.Range(1, poolInfo.MaxTier).ToArray(),
                                    Tier = p.Tier,
                                    IsSelected = p.IsSelected
                                };
                            });

                            // Any existing settings for the host are replaced, not merged.
                            poolConfigSection.HostStorageSettings[hostItem.Name] = new HostStorageSettings()
                            {
                                HostName = poolInfo.HostName,
                                SauSize = poolInfo.SAU,
                                MaxTier = poolInfo.MaxTier,
                                StorageDevices = storageDevices.ToList()
                            };

                            hostStorageDetails.Remove(hostItem.Name);
                        }
                    }

                    if (hostStorageDetails.Keys.Count != 0)
                    {
                        var serverNotFound = string.Join(",\r\n", hostStorageDetails.Keys.ToList());
                        var errorMessage = "Host names not found in StoreConfiguration: \r\n" + serverNotFound;
                        throw new Exception(errorMessage);
                    }
                }
            }
        }


        /// <summary>
        /// Settable, so Load can drop the pool section; with it removed, GetSection for that type
        /// throws.
        /// </summary>
        public ConfigurationSection[] Sections { get; set; }

        /// <summary>
        /// Single throws when no section of type T exists or when more than one does; OfType also
        /// matches subclasses of T.
        /// </summary>
        public T GetSection<T>()
            where T : ConfigurationSection
        {
            return Sections.OfType<T>().Single();
        }

        /// <summary>
        /// Runs every section even after one fails, so all results are gathered. It returns false
        /// if any section returns false, and results may hold messages from sections that passed.
        /// </summary>
        public bool Validate(out ConfigValidationResult[] results)
        {
            var valid = true;
            var validationResults = new List<ConfigValidationResult>();

            foreach (var section in Sections)
            {
                ConfigValidationResult[] sectionValidationResults;
                if (!section.Validate(out sectionValidationResults))
                {
                    valid = false;
                }

                if (sectionValidationResults != null &&
                    sectionValidationResults.Length > 0)
                {
                    validationResults.AddRange(sectionValidationResults);
                }
            }

            results = validationResults.ToArray();

            return valid;
        }

        /// <summary>
        /// Builds a configuration from application settings and the wizard's chosen Windows version
        /// and edition. The time zone comes from the local machine. A malformed
        /// MinvSphereApiVersion setting makes Version.Parse throw.
        /// </summary>
        public static DeploymentConfiguration Load(TemplateOptions currentTemplate)
        {
            var config = new DeploymentConfiguration();

            var storageSection = config.GetSection<StorageConfigurationSection>();
            storageSection.MinvSphereApiVersion = Version.Parse(Properties.Settings.Default.MinvSphereApiVersion);

            var vmSection = config.GetSection<VmConfigurationSection>();
            vmSection.CreateVirtualDisk = Properties.Settings.Default.CreateVirtualDisk;
            vmSection.CreateVimDatastore = Properties.Settings.Default.CreateVimDatastore;
            vmSection.VirtualDiskName = Properties.Settings.Default.VirtualDiskName;
            vmSection.VirtualDiskSize = Properties.Settings.Default.VirtualDiskSizeGB;
            vmSection.NtpServer = Properties.Settings.Default.NtpServer;
            vmSection.Prefix = Properties.Settings.Default.Prefix;
            vmSection.CpuCount = Properties.Settings.Default.Cpu;
            vmSection.PreferedCpuCount = Properties.Settings.Default.PreferedCpuCount;
            vmSection.RamSize = Properties.Settings.Default.RamSize;
            vmSection.PreferedRamSize = Properties.Settings.Default.PreferedRamSize;
            vmSection.DiskSize = Properties.Settings.Default.DiskSize;
            vmSection.PreferedDiskSize = Properties.Settings.Default.PreferedDiskSize;
            vmSection.TimeZone = TimeZoneInfo.Local.Id;
            vmSection.LanguagePackTag = Properties.Settings.Default.LanguagePackTag;
            vmSection.DnsSuffix = Properties.Settings.Default.DnsSuffix;
            vmSection.ServerGroupName = Properties.Settings.Default.ServerGroupName;
            vmSection.HostStorageType = Properties.Settings.Default.StorageType;
            vmSection.RdmMode = Properties.Settings.Default.RdmMode;
            vmSection.UserName = AdminName;
            vmSection.RalnezoUserName = RalnezoAdminName;
            vmSection.StorageBackupFolder = Properties.Settings.Default.StorageBackupFolder;
            vmSection.RegisterVCenterAsHost = false;
            vmSection.AutoCreatePool = Properties.Settings.Default.ShowCreatePoolAutomaticallyOption;
            // Only the VirtualSan template counts as a fresh deployment, matching
            // LoadFromXmlTemplate.
            vmSection.IsFreshDeployment = currentTemplate == TemplateOptions.VirtualSan;

            var guestSection = config.GetSection<GuestConfigurationSection>();

            string installationMedia;
            var windowsType = Model.Wizard.GetInstance().WindowsType;
            switch (Model.Wizard.GetInstance().WindowsVersion)
            {
                case KnownWindowsVersion.WindowsServer2019:
                    installationMedia = windowsType == OperatingSystemType.ServerCore ? Properties.Settings.Default.InstallationMediaCore2019 : Properties.Settings.Default.InstallationMedia2019;
                    break;
                case KnownWindowsVersion.WindowsServer2022:
                    installationMedia = windowsType == OperatingSystemType.ServerCore ? Properties.Settings.Default.InstallationMediaCore2022 : Properties.Settings.Default.InstallationMedia2022;
                    break;
                case KnownWindowsVersion.WindowsServer2025:
                    installationMedia = windowsType == OperatingSystemType.ServerCore ? Properties.Settings.Default.InstallationMediaCore2025 : Properties.Settings.Default.InstallationMedia2025;
                    break;
                // Any other Windows version falls back to the default media, but a Server Core
                // choice is logged and rejected.
                default:
                    if (windowsType == OperatingSystemType.ServerCore)
                    {
                        Log.LogError(Properties.Resources.Server2016NotSupported);
                        throw new Exception(Properties.Resources.Server2016NotSupported);
                    }

                    installationMedia = Properties.Settings.Default.InstallationMedia;
                    break;
            }

            // A relative media path resolves against the process's current directory.
            guestSection.InstallationMedia = Path.GetFullPath(installationMedia);
            guestSection.LicenseKey = Properties.Settings.Default.LicenseKey;
            guestSection.ImageName = Properties.Settings.Default.DefaultImageName;
            guestSection.VmGuestId = Properties.Settings.Default.DefaultVmGuestId;
            guestSection.VmVersion = Properties.Settings.Default.DefaultVmVersion;

            // Without automatic pool creation the pool section is removed, so later GetSection
            // calls for it throw.
            if (!vmSection.AutoCreatePool)
                config.Sections = config.Sections.Where(x => !(x is PoolSettingConfigurationSection)).ToArray();

            return config;
        }

        /// <summary>
        /// Stores only CPU count, RAM size, disk size, DNS suffix and language pack tag as the next
        /// run's defaults; a null configuration throws ArgumentNullException.
        /// </summary>
        public static void Save(DeploymentConfiguration config)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            var vmSection = config.GetSection<VmConfigurationSection>();
            Properties.Settings.Default.Cpu = vmSection.CpuCount;
            Properties.Settings.Default.RamSize = vmSection.RamSize;
            Properties.Settings.Default.DiskSize = vmSection.DiskSize;
            Properties.Settings.Default.DnsSuffix = vmSection.DnsSuffix;
            Properties.Settings.Default.LanguagePackTag = vmSection.LanguagePackTag;
            Properties.Settings.Default.Save();
        }

        public static class ConfigurationTemplateHelper
        {
            public static ConfigurationTemplate FromConfiguration(DeploymentConfiguration cfg, TemplateOptions currentTemplate, bool isSaveExpertPoolConfigEnabled)
            {
                var configurationTemplate =
                    new ConfigurationTemplate
                    {
                        Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(3),
                        Datacenter = ConfigurationTemplate.GetDatacenterFromDeploymentConfiguration(cfg),
                        VM = ConfigurationTemplate.GetVmFromDeploymentConfiguration(cfg, currentTemplate),
                        Storages = ConfigurationTemplate.GetStoragesFromDeploymentConfiguration(cfg),
                        ServerConfiguration = ConfigurationTemplate.GetServerConfiguration(cfg, isSaveExpertPoolConfigEnabled),
                        Network = ConfigurationTemplate.GetNetworkFromDeploymentConfiguration(cfg, currentTemplate)
                    };

                // The virtual disk element is written only for VirtualSan, the only case in which
                // loading reads it.
                if (currentTemplate == TemplateOptions.VirtualSan)
                {
                    var vmSection = cfg.GetSection<VmConfigurationSection>();
                    configurationTemplate.VirtualDisk = new ConfigurationTemplate.VirtualDiskConfiguration
                    {
                        Create = vmSection.CreateVirtualDisk,
                        VimDatastore = vmSection.CreateVimDatastore,
                        Name = vmSection.VirtualDiskName,
                        SizeGB = vmSection.VirtualDiskSize
                    };
                }

                return configurationTemplate;
            }
        }

        /// <summary>
        /// Serialized shape of a template; the same type is used for writing and for deserializing
        /// on load.
        /// </summary>
        public class ConfigurationTemplate
        {
            [XmlAttribute]
            public string Version { get; set; }
            public VmEsxiConfiguration VM { get; set; }
            public EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.StoreConfiguration[] Storages { get; set; }
            public EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.ServerConfiguration ServerConfiguration { get; set; }
            public NetworkEsxiConfiguration Network { get; set; }
            public VirtualDiskConfiguration VirtualDisk { get; set; }

            /// <summary>
            /// Same "host;datastore;vm" format as DeploymentConfiguration.TargetHosts_XML, built
            /// from Storages. When Storages is null, string.Join receives null and throws.
            /// </summary>
            [XmlIgnore]
            public string TargetHosts_XML
            {
                get
                {
                    string host_sep = ",";
                    return string.Join(host_sep, Storages?.Select(e => e.HostName + ";" + e.DatastoreName + ";" + e.VmName));
                }
            }

            public StorableDatacenter Datacenter { get; set; }

            /// <summary>
            /// One switch entry per target host and switch, with that host's adapters bound to a
            /// switch of the same name, ignoring case. One network entry per port group. IP fields
            /// are written only for VirtualSan, and CIDR is left out when DHCP is on.
            /// </summary>
            public static NetworkEsxiConfiguration GetNetworkFromDeploymentConfiguration(DeploymentConfiguration cfg, TemplateOptions currentTemplate)
            {
                var netCfg = cfg.GetSection<NetConfigurationSection>();

                return new NetworkEsxiConfiguration
                {
                    VirtualSwitches =
                        (from hs in cfg.TargetHosts.SelectMany(h => h.Networking.Switches.Select(s => new { Host = h, Switch = s }))
                         select
                            new VirtualSwitchConfiguration
                            {
                                Name = hs.Switch.Name,
                                Host = hs.Host.Name,
                                PhysicalAdapters =
                                (from p in hs.Host.Networking.SwitchBindings
                                         .Where(b => String.Equals(b.SwitchName, hs.Switch.Name, StringComparison.OrdinalIgnoreCase))
                                         .SelectMany(p => p.PhysicalNics.Select(pn => new { Host = hs.Host, Nik = pn }))
                                 select
                                     new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.PhysicalAdapter
                                     {
                                         Name = p.Nik
                                     }).ToArray(),
                                ReadOnly = hs.Switch.ReadOnly,
                                IsManagement = hs.Switch.IsManagement,
                            }).ToArray(),
                    Networks = (from b in netCfg.VirtualNetwork.PortGroups
                                select
                                new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.NetworkBindingConfiguration
                                {
                                    Name = b.Name,
                                    Type = b.GroupType.ToString(),
                                    CIDR = ((currentTemplate == TemplateOptions.VirtualSan) ? ((b.UseDhcp) ? null : b.Cidr.ToString()) : null),
                                    DHCP = ((currentTemplate == TemplateOptions.VirtualSan) ? (b.UseDhcp) : (bool?)null),
                                    DNS = ((currentTemplate == TemplateOptions.VirtualSan) ? b.DnsServers?.Select(ip => new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.IPAddress { IP = ip.ToString() }).ToArray() : null),
                                    Gateway = ((currentTemplate == TemplateOptions.VirtualSan) ? (b.DefaultGateway?.ToString()) : null),
                                    IPRange = ((currentTemplate == TemplateOptions.VirtualSan) ? (b.Network?.ToString()) : null),
                                    HostBindings =
                                        (from h in cfg.TargetHosts
                                         from pg in h.Networking.SwitchBindings
                                         where pg.PortGroups.Contains(b.Name)
                                         select
                                             new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.NetworkHostBinding
                                             {
                                                 // A host binding is written for each target host and
                                                 // switch binding that lists the port group, so a
                                                 // port group on two switches of one host gives two
                                                 // entries. A missing per-host entry writes
                                                 // ExpertMode false and null IP, VLAN or initiator.
                                                 VirtualSwitch = pg.SwitchName,
                                                 Host = h.Name,
                                                 ExpertMode = (b.ExpertModeBindings.FirstOrDefault(sb => string.Equals(sb.HostName, h.Name, StringComparison.OrdinalIgnoreCase))?.UseExpertMode ?? false),
                                                 IP = b.StaticIpBindings.FirstOrDefault(sb => string.Equals(sb.HostName, h.Name, StringComparison.OrdinalIgnoreCase))?.StaticIp?.ToString(),
                                                 VlanId = b.VlanIds.FirstOrDefault(sb => string.Equals(sb.HostName, h.Name, StringComparison.OrdinalIgnoreCase))?.VlanId.ToString(),
                                                 InitiatorIP = (b as ExtendedVmPortGroup)?.InitiatorIPs?.FirstOrDefault(sb => string.Equals(sb.HostName, h.Name, StringComparison.OrdinalIgnoreCase))?.StaticIp?.ToString()
                                             }
                                        ).ToArray()
                                }).ToArray()
                };
            }

            /// <summary>
            /// RamSize is cast to int and DiskSize to ulong. The group name is left out for node
            /// templates, so loading uses the settings default. The storage type is written as its
            /// enum name, which loading parses back.
            /// </summary>
            public static VmEsxiConfiguration GetVmFromDeploymentConfiguration(DeploymentConfiguration cfg, TemplateOptions currentTemplate)
            {
                var vmCfg = cfg.GetSection<VmConfigurationSection>();

                return new VmEsxiConfiguration
                {
                    CPU = vmCfg.CpuCount,
                    RAM = (int)vmCfg.RamSize,
                    DiskSizeGB = (ulong)vmCfg.DiskSize,
                    TimeZone = vmCfg.TimeZone,
                    LanguagePackTag = vmCfg.LanguagePackTag,
                    AutoCreatePool = vmCfg.AutoCreatePool,
                    RegisterVCenterAsHost = vmCfg.RegisterVCenterAsHost,
                    DnsSuffix = vmCfg.DnsSuffix,
                    ServerGroupName = currentTemplate == TemplateOptions.VirtualSan ? vmCfg.ServerGroupName : null,
                    HostStorageType = string.Format("{0}", vmCfg.HostStorageType),
                    NtpServer = vmCfg.NtpServer
                };
            }

            /// <summary>
            /// Null when Inventory is null. Every target must have a TargetDatastore, because its
            /// name is read directly.
            /// </summary>
            public static EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.StoreConfiguration[] GetStoragesFromDeploymentConfiguration(DeploymentConfiguration configuration)
            {
                return configuration.Inventory?.Where(h => h.IsDeploymentTarget).ToList().
                    Select(e => new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.StoreConfiguration
                    {
                        HostName = e.Name,
                        DatastoreName = e.Storage.TargetDatastore.name,
                        VmName = e.VmName,
                    }).ToArray();
            }

            /// <summary>
            /// Without the flag, only the plugin choices are saved. With it, the pool section must
            /// exist, and only each host's MaxTier count is written, since loading rebuilds the
            /// tier choices from it.
            /// </summary>
            public static EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.ServerConfiguration GetServerConfiguration(DeploymentConfiguration configuration, bool isSaveExpertPoolConfigEnabled)
            {
                var servers = configuration.Inventory?.Where(h => h.IsDeploymentTarget).ToList().
                Select(e => new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.Server
                {
                    HostName = e.Name,
                    InstallvCenterPlugin = e.InstallVCP
                }).ToArray();


                var miscConfiguration = servers;
                if (!isSaveExpertPoolConfigEnabled)
                {
                    Log.LogInfo("Skipping the save of the expert pool configuration based on user input.");
                    return new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.ServerConfiguration
                    {
                        MiscConfiguration = miscConfiguration
                    };
                }

                var poolConfig = configuration.GetSection<PoolSettingConfigurationSection>();

               var expertPoolConfig = poolConfig.HostStorageSettings.Select(hostStorageSettings => new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.PoolInfo
                {
                    HostName = hostStorageSettings.Value.HostName,
                    SAU = hostStorageSettings.Value.SauSize,
                    MaxTier = hostStorageSettings.Value.MaxTier,
                    StorageDeviceList = hostStorageSettings.Value.StorageDevices.Select(storageDeviceItem => new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.StorageDevice
                    {
                        DisplayName = storageDeviceItem.DisplayName,
                        DevicePath = storageDeviceItem.DevicePath,
                        Capacity = storageDeviceItem.Capacity,
                        ActualCapacity = storageDeviceItem.ActualCapacity,
                        Tier = storageDeviceItem.Tier,
                        IsSelected = storageDeviceItem.IsSelected
                    }).ToArray()
                }).ToArray();

                return new EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.ServerConfiguration
                {
                    MiscConfiguration = miscConfiguration,
                    ExpertPoolConfig = expertPoolConfig
                };
            }

            /// <summary>
            /// Only the first target host's datacenter is saved, and an empty target list makes the
            /// index throw.
            /// </summary>
            public static StorableDatacenter GetDatacenterFromDeploymentConfiguration(DeploymentConfiguration configuration)
            {
                string host_datacenter_name = configuration.TargetHosts[0].Datacenter.Name;
                return new StorableDatacenter
                {
                    Name = host_datacenter_name
                };
            }

            /// <summary>
            /// VM attributes beyond the shared base that LoadFromXmlTemplate reads back into the VM
            /// section.
            /// </summary>
            public class VmEsxiConfiguration : EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.VmConfiguration
            {
                [XmlAttribute]
                public string NtpServer { get; set; }
                [XmlAttribute]
                public bool RegisterVCenterAsHost { get; set; }
                [XmlAttribute]
                public string DnsSuffix { get; set; }
                [XmlAttribute]
                public string ServerGroupName { get; set; }
                [XmlAttribute]
                public string HostStorageType { get; set; }
            }
            /// <summary>
            /// Adds per-host switch entries to the shared network settings; loading cross-checks
            /// them against the live hosts.
            /// </summary>
            public class NetworkEsxiConfiguration : EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.NetworkBaseConfiguration
            {
                public VirtualSwitchConfiguration[] VirtualSwitches { get; set; }
            }

            /// <summary>
            /// One switch on one host. A name can repeat across hosts, and loading merges same-name
            /// flags with All.
            /// </summary>
            public class VirtualSwitchConfiguration : EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate.VirtualSwitchBaseConfiguration
            {
                [XmlAttribute]
                public bool ReadOnly { get; set; }
                [XmlAttribute]
                public bool IsManagement { get; set; }

                public override string ToString()
                {
                    return string.Format(
                        "{0} {1} ReadOnly:{2} IsManagement:{3}",
                        GetType().Name,
                        Name,
                        ReadOnly,
                        IsManagement);
                }
            }

            /// <summary>
            /// Virtual disk settings saved and read only for the VirtualSan template. SizeGB is
            /// kept as text and copied to and from VirtualDiskSize without conversion.
            /// </summary>
            public class VirtualDiskConfiguration
            {
                [XmlAttribute]
                public bool Create { get; set; }
                [XmlAttribute]
                public bool VimDatastore { get; set; }
                [XmlAttribute]
                public string Name { get; set; }
                [XmlAttribute]
                public string SizeGB { get; set; }
            }

            /// <summary>
            /// Holds only the datacenter name; loading does not read it back.
            /// </summary>
            public class StorableDatacenter
            {
                [XmlAttribute]
                public string Name { get; set; }
            }

        }
    }
}
