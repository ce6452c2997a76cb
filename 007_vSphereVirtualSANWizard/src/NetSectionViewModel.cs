/*
 * Keeps an editable working copy of a network section's virtual network and per-host networking
 * apart from the section's config, so edits can be committed or dropped. Construction copies
 * config into the working fields, validates them and builds summary parameters. Apply writes the
 * working copy back and rebuilds the parameters; Discard re-copies from config and revalidates.
 * Validation has the virtual network check itself, turns the single failure code into one
 * localized error, and adds a warning for each link-down NIC. The telemetry property reports each
 * port group's addressing and switch placement and each switch's bound NIC.
 */
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Telemetry.Common;
using static EvveVex.SmartDeployment.Telemetry.Common.Clients.Tools;
using vSphereVirtualSANWizard.Properties;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    ///     View model for the network configuration wizard section.
    /// </summary>
    public class NetSectionViewModel : SectionViewModel<NetConfigurationSection>
    {
        #region Fields

        /// <summary>
        /// Working copy of the port groups, handed to NetworkLayoutViewModel, so edits made through
        /// the layout land here and are seen by Validate and Apply.
        /// </summary>
        private VirtualNetwork _network;
        /// <summary>
        /// One working entry per config host, sharing the same Parent object; CopyHosts relies on
        /// that shared reference to pair entries.
        /// </summary>
        private HostNetworking[] _hosts;

        #endregion

        #region Constructors

        public NetSectionViewModel(NetConfigurationSection config)
            : base(config)
        {
            // Runs inside the constructor, so Config must already be set by the base constructor.
            Initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the network layout view-model.
        /// </summary>
        public NetworkLayoutViewModel NetworkLayout { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        ///     Apply changes.
        /// </summary>
        public void Apply()
        {
            // A new VirtualNetwork and new port group objects are built, so later edits to the
            // working copy do not reach Config until the next Apply.
            Config.VirtualNetwork = CloneNetwork(_network);
            // Every config host needs exactly one working host with the same Parent, or Single
            // throws.
            CopyHosts(_hosts, Config.Hosts);
            // Parameters are built from Config, so this must follow the two writes above.
            SetParameters();
        }

        /// <summary>
        ///     Discard changes.
        /// </summary>
        public void Discard()
        {
            // Replaces _network, _hosts and NetworkLayout, so any previously obtained layout view
            // model no longer affects this section.
            SetValues();
            Validate();
        }

        /// <summary>
        ///     Validates the view-model.
        /// </summary>
        public override bool Validate()
        {
            bool isValid = true;
            List<ConfigValidationResultViewModel> validationResults = new List<ConfigValidationResultViewModel>();

            VirtualNetwork network = this._network;
            // Only deployment-target hosts are checked and scanned for NIC warnings; the full list
            // is still passed as the second argument.
            HostNetworking[] hosts = this._hosts.Where(h => h.Parent.IsDeploymentTarget).ToArray();
            // On failure, extra describes the offending item: the first element is a port group, a
            // port group type or a switch, and the second is a host.
            NetValidationResult networkResult = network.Validate(hosts, this._hosts, out object[] extra);
            Log.LogInfo(string.Format("NetConfigurationPage Validate() {0}", networkResult));

            if (networkResult != NetValidationResult.OK)
            {
                VmPortGroup group = null;
                PortGroupType? groupType = null;
                VirtualSwitch virtualSwitch = null;
                HostNetworking host = null;
                // A null extra makes the lifted comparison false. Each cast yields null when the
                // type differs, so at most one of the three is set, and a null format argument is
                // rendered as empty text.
                if (extra?.Length > 0)
                {
                    group = extra[0] as VmPortGroup;
                    groupType = extra[0] as PortGroupType?;
                    virtualSwitch = extra[0] as VirtualSwitch;
                }
                if (extra?.Length > 1)
                {
                    host = extra[1] as HostNetworking;
                }
                string message;
                // Group-level codes use the group name. Host-level codes add the host's parent
                // name, switch NIC codes use the switch name, and NetworkTypeNotFound uses the
                // port group type.
                switch (networkResult)
                {
                    case NetValidationResult.InvalidName:
                    {
                        message = string.Format(Resources.NetConfigInvalidName, group?.Name);
                        break;
                    }
                    case NetValidationResult.InvalidType:
                    {
                        message = string.Format(Resources.NetConfigInvalidType, group?.Name);
                        break;
                    }
                    case NetValidationResult.InvalidNetwork:
                    {
                        message = string.Format(Resources.NetConfigInvalidNetwork, group?.Name);
                        break;
                    }
                    case NetValidationResult.InvalidCidr:
                    {
                        message = string.Format(Resources.NetConfigInvalidCidr, group?.Name);
                        break;
                    }
                    case NetValidationResult.InvalidDns:
                    {
                        message = string.Format(Resources.NetConfigInvalidDns, group?.Name);
                        break;
                    }
                    case NetValidationResult.InvalidGateway:
                    {
                        message = string.Format(Resources.NetConfigInvalidGateway, group?.Name);
                        break;
                    }
                    case NetValidationResult.InvalidVlanId:
                    {
                        message = string.Format(Resources.NetConfigInvalidVlanId, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.NetworkOutOfRange:
                    {
                        message = string.Format(Resources.NetConfigNetworkOutOfRange, group?.Name);
                        break;
                    }
                    case NetValidationResult.NetworkOverlap:
                    {
                        message = string.Format(Resources.NetConfigNetworkOverlap, group?.Name);
                        break;
                    }
                    case NetValidationResult.NetworkTypeNotFound:
                    {
                        message = string.Format(Resources.NetConfigNetworkTypeNotFound, groupType);
                        break;
                    }
                    case NetValidationResult.NetworkSwitchNotFound:
                    {
                        message = string.Format(Resources.NetConfigNetworkSwitchNotFound, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.SwitchNicNotFound:
                    {
                        message = string.Format(Resources.NetConfigSwitchNicNotFound, virtualSwitch?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.SwitchNicAmbiguous:
                    {
                        message = string.Format(Resources.NetConfigSwitchNicAmbiguous, virtualSwitch?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.StaticIpNotFound:
                    {
                        message = string.Format(Resources.StaticIpNotFound, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.StaticIpOutOfRange:
                    {
                        message = string.Format(Resources.StaticIpOutOfRange, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.StaticIpNotUnique:
                    {
                        message = string.Format(Resources.StaticIpNotUnique, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.VlanIdNotFound:
                    {
                        message = string.Format(Resources.VlanIdNotFound, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.ExpertModeNotEnabled:
                    {
                        message = string.Format(Resources.ExpertModeNotEnabled, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.InitiatorIpNotFound:
                    {
                        message = string.Format(Resources.InitiatorIpNotFound, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.InitiatorIpOutOfRange:
                    {
                        message = string.Format(Resources.InitiatorIpOutOfRange, group?.Name, host?.Parent.Name);
                        break;
                    }
                    case NetValidationResult.InitiatorIpNotUnique:
                    {
                        message = string.Format(Resources.InitiatorIpNotUnique, group?.Name, host?.Parent.Name);
                        break;
                    }
                    // Fallback for any code not listed above.
                    default:
                    {
                        message = "Network configuration is invalid. Please correct this issue before proceeding.";
                        break;
                    }
                }

                // The network check returns one code, so at most one error is reported per run.
                ConfigValidationResultViewModel result = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                validationResults.Add(result);
                isValid = false;
            }

            // Link-down warnings are collected whatever the network result and never make isValid
            // false.
            foreach (HostNetworking host in hosts.Where(h => h.PhysicalNics != null))
            {
                foreach (PhysicalNic nic in host.PhysicalNics)
                {
                    if (nic.IsLinkDown)
                    {
                        string warn = string.Format(Resources.NetConfigNicLinkDown, nic.Name, host.Parent.Name);
                        ConfigValidationResultViewModel itemWarn = new ConfigValidationResultViewModel(warn, IssueSeverity.Warning);
                        validationResults.Add(itemWarn);
                    }
                }
            }

            // Replaces earlier results entirely, including warnings from a previous run.
            ValidationResults = validationResults.ToArray();
            return isValid;
        }

        #endregion

        #region Others

        /// <summary>
        ///     Initializes the view-model.
        /// </summary>
        private void Initialize()
        {
            DisplayName = Resources.NetConfigDisplayName;

            // SetValues must run before Validate, which reads _network and _hosts; SetParameters
            // reads only Config.
            SetValues();
            Validate();
            SetParameters();
        }

        /// <summary>
        ///     Populates view-model values.
        /// </summary>
        private void SetValues()
        {
            // CloneNetwork dereferences its argument, so Config.VirtualNetwork must be non-null
            // here.
            _network = CloneNetwork(Config.VirtualNetwork);
            // Empty host entries reuse each config host's Parent, so the ReferenceEquals lookup in
            // CopyHosts finds exactly one match for each.
            _hosts = Config.Hosts.Select(h => new HostNetworking(h.Parent)).ToArray();
            CopyHosts(Config.Hosts, _hosts);

            // The layout receives the same working instances rather than copies.
            NetworkLayout = new NetworkLayoutViewModel(this._network, this._hosts);
        }

        /// <summary>
        ///     Populates configuration parameters.
        /// </summary>
        private void SetParameters()
        {
            List<ConfigParameterViewModel> parameters = new List<ConfigParameterViewModel>();
            if (Config.VirtualNetwork != null)
            {
                // One summary parameter per port group, labelled by its group type.
                foreach (VmPortGroup group in Config.VirtualNetwork.PortGroups)
                {
                    string name = string.Format(Resources.NetConfigParamName, group.GroupType);
                    ConfigParameterViewModel parameter = new ConfigParameterViewModel(name, GetGroupSummary(group));
                    parameters.Add(parameter);
                }
            }
            Parameters = parameters.ToArray();
        }

        /// <summary>
        ///     Gets the network group formatted summary.
        /// </summary>
        private static string GetGroupSummary(VmPortGroup portGroup)
        {
            // DHCP takes precedence. A static group shows network and netmask only when Network is
            // set, otherwise the not-set text is shown.
            string summary = portGroup.UseDhcp
                ? Resources.NetConfigDhcp
                : portGroup.Network != null
                    ? string.Format(Resources.NetConfigParamValue, portGroup.Network, portGroup.Netmask)
                    : Resources.ConfigParamNotSet;
            return summary;
        }

        /// <summary>
        ///     Clones the provided network configuration.
        /// </summary>
        private static VirtualNetwork CloneNetwork(VirtualNetwork network)
        {
            // Each port group is cloned separately, so the new network holds no port group objects
            // from the source.
            VmPortGroup[] groups = network.PortGroups.Select(ClonePortGroup).ToArray();
            VirtualNetwork clone = new VirtualNetwork(groups);
            return clone;
        }

        /// <summary>
        ///     Clones the provided VM port group.
        /// </summary>
        private static VmPortGroup ClonePortGroup(VmPortGroup portGroup)
        {
            PortGroupType type = portGroup.GroupType;
            // Target groups are rebuilt as ExtendedVmPortGroup, other types as plain VmPortGroup,
            // before their settings are copied in.
            VmPortGroup clone = type == PortGroupType.Target ? new ExtendedVmPortGroup() : new VmPortGroup();
            clone.CopyConfiguration(portGroup);
            return clone;
        }

        /// <summary>
        ///     Copies host switch, port group and switch/adapter bindings information.
        /// </summary>
        private static void CopyHosts(HostNetworking[] source, HostNetworking[] target)
        {
            foreach (HostNetworking host in source)
            {
                // Single throws when zero or several target hosts share the Parent. Target hosts
                // with no source counterpart are left untouched.
                HostNetworking destination = target.Single(h => ReferenceEquals(h.Parent, host.Parent));
                CopyHost(host, destination);
            }
        }

        /// <summary>
        ///     Copies host switch, port group and switch/adapter bindings information.
        /// </summary>
        private static void CopyHost(HostNetworking source, HostNetworking target)
        {
            // Each collection is replaced only when the source's is non-null; otherwise the target
            // keeps its own. Target collections are cleared, so they must be non-null.
            if (source.HostPortGroups != null)
            {
                target.HostPortGroups.Clear();
                // New HostPortGroup objects carry only Name and Switch.
                target.HostPortGroups.AddRange(source.HostPortGroups.Select(p => new HostPortGroup
                {
                    Name = p.Name, 
                    Switch = p.Switch
                }));
            }
            if (source.PhysicalNics != null)
            {
                target.PhysicalNics.Clear();
                // New PhysicalNic objects carry name, switch, link state and driver.
                target.PhysicalNics.AddRange(source.PhysicalNics.Select(n => new PhysicalNic
                {
                    Name = n.Name,
                    Switch = n.Switch,
                    IsLinkDown = n.IsLinkDown,
                    Driver = n.Driver
                }));
            }
            if (source.Switches != null)
            {
                target.Switches.Clear();
                // New VirtualSwitch objects carry name, management flag and read-only flag.
                target.Switches.AddRange(source.Switches.Select(s => new VirtualSwitch
                {
                    Name = s.Name,
                    IsManagement = s.IsManagement,
                    ReadOnly = s.ReadOnly
                }));
            }
            if (source.SwitchBindings != null)
            {
                target.SwitchBindings.Clear();
                foreach (VirtualSwitchBinding binding in source.SwitchBindings)
                {
                    // Fresh binding objects with their own name lists, so clearing a working
                    // binding's NIC list (as SwitchNicBinding.Nic does) leaves the source's list
                    // intact.
                    VirtualSwitchBinding destination = new VirtualSwitchBinding
                    {
                        SwitchName = binding.SwitchName
                    };
                    destination.PortGroups.AddRange(binding.PortGroups);
                    destination.PhysicalNics.AddRange(binding.PhysicalNics);

                    target.SwitchBindings.Add(destination);
                }
            }
        }

        #endregion

        #region Telemetry

        /// <summary>
        /// Networks holds one entry per port group, or an empty array when there is no network.
        /// Switches pairs each layout switch name with its bound NIC name, which is null when no
        /// NIC is bound.
        /// </summary>
        public override TmyEventParam[] TmyEventParams
        {
            get
            {
                return new[]
                {
                    new TmyEventParam {Name = "Networks", Value = Config.VirtualNetwork?.PortGroups?.Select(p => PortGroupToTmyParam(p))?.ToArray() ?? new NetParamsForTmyHolder[0]},

                    new TmyEventParam {Name = "Switches", Value = NetworkLayout.SwitchNicBindings?.Select(s => new TmyEventParam { Name = s.SwitchName, Value = s.Nic?.Name })?.ToArray() ?? new TmyEventParam[0] }
                };
            }
        }

        private NetParamsForTmyHolder PortGroupToTmyParam(VmPortGroup p)
        {
            // For each config host, this collects the names of switches whose binding lists this
            // group's name, using exact-case comparison.
            var x = Config.Hosts.Select(h => new {host = h.Parent.Name, switchNames = h.SwitchBindings.Where(b => b.PortGroups.Any(g => g.Equals(p.Name))).Select(b => b.SwitchName).ToArray()});
            return new NetParamsForTmyHolder
            {
                Cidr = p.Cidr,
                DefaultGateway = $"{p.DefaultGateway}",
                DnsServers = p.DnsServers?.Select(d => d.ToString())?.ToArray() ?? new string[0],
                Name = p.Name,
                NetworkType = p.GroupType.ToString(),
                Netmask = $"{p.Netmask}",
                Network = $"{p.Network}",
                Switch = string.Join(",", x?.Select(b => b.host +"/"+ string.Join(",", b.switchNames)) ?? new string[0]),
                UseDhcp = p.UseDhcp
            };
        }
        #endregion
    }
}
