/*
 * Holds a deployment's port groups, checks them in stages and gives each host its addresses. The
 * three Validate overloads form a chain. The host-list overload calls the host-count overload,
 * which calls the parameterless one, and each stops at the first failure with the offending
 * objects in the out array. Compute validates against a host count and then passes each non-DHCP
 * group to ComputeGroup, which writes Ports, and HostPorts for extended groups, back onto the
 * group objects. AdaptPortGroup and SortStaticIpByHostIndex replace or reorder a group's Ports
 * afterwards, and GetMgmtGroup picks the management group, using DeploymentPortGroupName when it
 * is set.
 */
using EvveVex.SmartDeployment.Engine.Common;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Net.NetworkInformation;
using EvveVex.Integrations.Common.Net;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Every validation and computation reads the PortGroups list, and computed addresses are
    /// stored on the group objects themselves rather than returned.
    /// </summary>
    public class VirtualNetwork
    {
        public VirtualNetwork()
        {
            PortGroups = new List<VmPortGroup>();
        }

        /// <summary>
        /// The array is copied into a new list, so adding or removing groups later does not touch
        /// the caller's array, though the group objects are shared.
        /// </summary>
        public VirtualNetwork(VmPortGroup[] portGroups)
        {
            if (portGroups == null)
                throw new ArgumentNullException(nameof(portGroups));
            PortGroups = new List<VmPortGroup>(portGroups);
        }

        public List<VmPortGroup> PortGroups { get; set; }

        /// <summary>
        /// Single throws when no group or more than one group has the name, and the match is
        /// case-sensitive, unlike the host-name matching used elsewhere.
        /// </summary>
        public VmPortGroup GetPortGroup(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException(nameof(name));
            return PortGroups.Single(g => name.Equals(g.Name));
        }

        /// <summary>
        /// Stages run in a fixed order: null entries, names, types, network and CIDR, management
        /// DNS, gateway and compatibility, gateway containment, overlap, then the presence of each
        /// type; only the first failure is reported.
        /// </summary>
        public virtual NetValidationResult Validate(out object[] invalidObject)
        {
            if (PortGroups.Any(g => g == null))
                throw new InvalidOperationException();

            // Names are compared pairwise and case-sensitively, and for a duplicate the earlier
            // group is reported; for groups A, B, A the pair i=0, j=2 reports the first A.
            for (var i = 0; i < PortGroups.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(PortGroups[i].Name))
                {
                    invalidObject = new object[] { PortGroups[i] };
                    return NetValidationResult.InvalidName;
                }

                for (var j = i + 1; j < PortGroups.Count; j++)
                {
                    if (PortGroups[i].Name?.Equals(PortGroups[j].Name) == true)
                    {
                        invalidObject = new object[] { PortGroups[i] };
                        return NetValidationResult.InvalidName;
                    }
                }
            }

            foreach (var portGroup in PortGroups)
            {
                // Extended groups must be Target and plain groups must be Mirror or Management, so
                // a Target group is only accepted as an ExtendedVmPortGroup.
                var validType = (portGroup is ExtendedVmPortGroup)
                    ? portGroup.GroupType == PortGroupType.Target
                    : portGroup.GroupType == PortGroupType.Mirror || portGroup.GroupType == PortGroupType.Management;
                if (!validType)
                {
                    invalidObject = new object[] { portGroup };
                    return NetValidationResult.InvalidType;
                }
            }

            // DHCP groups skip every address check from here on; validGroups holds the static
            // groups, which are not yet known to be valid.
            var validGroups = PortGroups.Where(g => !g.UseDhcp).ToArray();
            var firstInvalid = validGroups.FirstOrDefault(g => g.Network == null);
            if (firstInvalid != null)
            {
                invalidObject = new object[] { firstInvalid };
                return NetValidationResult.InvalidNetwork;
            }

            firstInvalid = validGroups.FirstOrDefault(g => g.Cidr > 32);
            if (firstInvalid != null)
            {
                invalidObject = new object[] { firstInvalid };
                return NetValidationResult.InvalidCidr;
            }

            var managementPortGroups = validGroups.Where(g => g.GroupType == PortGroupType.Management).ToArray();
            // A management group needs a non-empty DnsServers array whose first entry is non-null;
            // later entries are not checked.
            var invalidDnsGroup = managementPortGroups.FirstOrDefault(g => !(g.DnsServers != null && g.DnsServers.Length != 0) || g.DnsServers[0] == null);
            if (invalidDnsGroup != null)
            {
                invalidObject = new object[] { invalidDnsGroup };
                return NetValidationResult.InvalidDns;
            }

            var invalidGwGroup = managementPortGroups.FirstOrDefault(g => g.DefaultGateway == null);
            if (invalidGwGroup != null)
            {
                invalidObject = new object[] { invalidGwGroup };
                return NetValidationResult.InvalidGateway;
            }

            // A null Compatibility passes, because the lifted comparison with null is false.
            var invalidCompatibilityGroup = managementPortGroups.FirstOrDefault(g => g.Compatibility?.PortsPerGroup > 1);
            if (invalidCompatibilityGroup != null)
            {
                invalidObject = new object[] { invalidCompatibilityGroup };
                return NetValidationResult.InvalidCompatitbilityData;
            }

            // The gateway containment check covers every static group that has a gateway, not only
            // management groups.
            Func<VmPortGroup, bool> containsGateway = g =>
                new IPNetwork(g.Network, g.Cidr).Contains(g.DefaultGateway, true);
            var invalidGwNetGroup = validGroups.Where(g => g.DefaultGateway != null)
                .FirstOrDefault(g => !containsGateway(g));
            if (invalidGwNetGroup != null)
            {
                invalidObject = new object[] { invalidGwNetGroup };
                return NetValidationResult.InvalidGateway;
            }

            for (var i = 0; i < validGroups.Length; i++)
            {
                foreach (var other in validGroups.Skip(i + 1))
                {
                    var currentGroup = new IPNetwork(validGroups[i].Network, validGroups[i].Cidr);
                    var otherGroup = new IPNetwork(other.Network, other.Cidr);
                    if (currentGroup.Overlap(otherGroup))
                    {
                        invalidObject = new object[] { other };
                        return NetValidationResult.NetworkOverlap;
                    }
                }
            }

            // Every type except Unknown must occur at least once among all groups, DHCP ones
            // included, and the missing type value itself becomes the invalid object.
            foreach (PortGroupType type in Enum.GetValues(typeof(PortGroupType)).Cast<PortGroupType>().Where(t => t != PortGroupType.Unknown))
            {
                if (PortGroups.Count(g => g.GroupType == type) == 0)
                {
                    invalidObject = new object[] { type };
                    return NetValidationResult.NetworkTypeNotFound;
                }
            }

            invalidObject = null;
            return NetValidationResult.Passed;
        }

        /// <summary>
        /// Adds a capacity check on top of the structural checks; a negative count throws before
        /// anything is validated.
        /// </summary>
        public virtual NetValidationResult Validate(int hostCount, out object[] invalidObject)
        {
            if (hostCount < 0)
                throw new ArgumentException(nameof(hostCount));

            var result = Validate(out invalidObject);
            if (result != NetValidationResult.Passed)
                return result;

            foreach (var group in PortGroups.Where(g => !g.UseDhcp))
            {
                var isExtended = group is ExtendedVmPortGroup;
                var hostPorts = group.Compatibility?.PortsPerGroup ?? 1;
                // With 3 hosts, PortsPerGroup 2 and an extended group this needs 3*2+3 = 9
                // addresses; a plain group without compatibility data needs 3.
                var numberOfIPsNeeded = hostCount * hostPorts + hostCount * (isExtended ? 1 : 0);
                IPNetwork network = new IPNetwork(group.Network, group.Cidr);
                long usableCount = network.GetUsableCount(group.Network);
                if (usableCount < numberOfIPsNeeded)
                {
                    invalidObject = new object[] { group };
                    return NetValidationResult.NetworkOutOfRange;
                }
            }

            invalidObject = null;
            return NetValidationResult.Passed;
        }

        /// <summary>
        /// The host count for the capacity check is hosts.Length, so every entry, null or not,
        /// counts toward the addresses needed.
        /// </summary>
        public virtual NetValidationResult Validate(HostNetworking[] hosts, HostNetworking[] inventory, out object[] invalidObject)
        {
            if (hosts == null)
                throw new ArgumentNullException(nameof(hosts));

            var result = Validate(hosts.Length, out invalidObject);
            if (result != NetValidationResult.Passed)
                return result;

            // Each port group must be bound on each host to exactly one switch name, and that name
            // must match exactly one switch on the host; a null host yields null bindings and
            // fails here.
            foreach (var host in hosts)
            {
                VirtualSwitchBinding[] bindings = host?.SwitchBindings.Where(b => b?.SwitchName is object).ToArray();
                foreach (var portGroup in PortGroups)
                {
                    VirtualSwitchBinding[] relevantBindings = bindings?.Where(b => b.PortGroups.Contains(portGroup.Name, StringComparer.OrdinalIgnoreCase)).ToArray();
                    if (relevantBindings?.Any() == true)
                    {
                        string[] names = relevantBindings.Select(b => b.SwitchName).ToArray();
                        // Several bindings that name the same switch, ignoring case, count as one
                        // switch.
                        if (names.Distinct(StringComparer.OrdinalIgnoreCase).Count() == 1 &&
                            host?.Switches?.Where(s => names[0].Equals(s?.Name, StringComparison.OrdinalIgnoreCase)).ToArray() is VirtualSwitch[] vSwitches &&
                            vSwitches.Length == 1)
                        {
                            continue;
                        }
                    }

                    invalidObject = new object[] { portGroup, host };
                    return NetValidationResult.NetworkSwitchNotFound;
                }
            }

            // Every switch that is not read-only needs a binding with at least one physical NIC.
            foreach (var host in hosts)
            {
                foreach (var vSwitch in host.Switches.Where(h => !h.ReadOnly))
                {
                    if (!host.SwitchBindings.Any(
                        b => string.Equals(b.SwitchName, vSwitch.Name, StringComparison.OrdinalIgnoreCase) && b.PhysicalNics.Any()))
                    {
                        invalidObject = new object[] { vSwitch, host };
                        return NetValidationResult.SwitchNicNotFound;
                    }
                }

                // A physical NIC may appear in only one binding per host; the reported switch is
                // the one named by the earlier binding, or null if no switch has that name.
                for (var i = 0; i < host.SwitchBindings.Count; i++)
                {
                    for (var j = i + 1; j < host.SwitchBindings.Count; j++)
                    {
                        var nicList1 = host.SwitchBindings[i].PhysicalNics;
                        var nicList2 = host.SwitchBindings[j].PhysicalNics;
                        if (nicList2 != null && (nicList1?.Intersect(nicList2, StringComparer.OrdinalIgnoreCase).Any() == true))
                        {
                            var switch1 =
                                host.Switches.FirstOrDefault(s => s.Name != null &&
                                                                 s.Name.Equals(host.SwitchBindings[i].SwitchName,
                                                                     StringComparison.OrdinalIgnoreCase));
                            invalidObject = new object[] { switch1, host };
                            return NetValidationResult.SwitchNicAmbiguous;
                        }
                    }
                }
            }

            // Gateways and DNS servers of static groups are seeded as taken, so a host address
            // equal to one of them fails as not unique.
            var usedIps = new List<IPAddress>();
            foreach (var group in PortGroups.Where(portGroup => !portGroup.UseDhcp))
            {
                if (group.DnsServers != null)
                    usedIps.AddRange(group.DnsServers);
                if (group.DefaultGateway != null)
                    usedIps.Add(group.DefaultGateway);
            }

            // usedIps grows across all groups, so static and initiator addresses must be unique
            // across the whole network, not only within one group.
            foreach (var portGroup in PortGroups)
            {
                var extendedPortGroup = portGroup as ExtendedVmPortGroup;

                if (!portGroup.UseDhcp)
                {
                    foreach (var host in hosts)
                    {
                        // invalidObject is set before the checks so either early return carries
                        // the group and host; it is reset to null only when everything passes.
                        bool isExpertMode = portGroup.ExpertModeBindings.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && b.UseExpertMode);
                        invalidObject = new object[] { portGroup, host };
                        if (isExpertMode && !portGroup.StaticIpBindings.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && b.StaticIp != null))
                        {
                            return NetValidationResult.StaticIpNotFound;
                        }
                        // A static management group therefore requires expert mode on every host.
                        if (portGroup.GroupType == PortGroupType.Management && !isExpertMode)
                        {
                            return NetValidationResult.ExpertModeNotEnabled;
                        }
                    }
                }
                else if (!portGroup.StaticIpBindings.Any())
                {
                    // A DHCP group with no static bindings skips the rest, while a DHCP group that
                    // has static bindings still goes through the VLAN and address checks below.
                    continue;
                }

                foreach (var host in hosts)
                {
                    if (portGroup.ExpertModeBindings.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && b.UseExpertMode))
                    {
                        invalidObject = new object[] { portGroup, host };
                        // For each expert-mode host the group needs a VLAN entry, and every entry
                        // for that host must lie in 0 to 4095.
                        if (portGroup.VlanIds.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && CheckVlanIdInvalidRange(b.VlanId)))
                        {
                            return NetValidationResult.InvalidVlanId;
                        }
                        if (!portGroup.VlanIds.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase)))
                        {
                            return NetValidationResult.VlanIdNotFound;
                        }
                    }
                }

                var network = new IPNetwork(portGroup.Network, portGroup.Cidr);

                foreach (var host in hosts)
                {
                    if (!portGroup.ExpertModeBindings.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && b.UseExpertMode))
                    {
                        continue;
                    }
                    // Repeats the static-address presence check so groups that skipped the first
                    // host loop, such as DHCP groups with bindings, are also covered.
                    if (!portGroup.StaticIpBindings.Any(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && b.StaticIp != null))
                    {
                        invalidObject = new object[] { portGroup, host };
                        return NetValidationResult.StaticIpNotFound;
                    }
                    var ip = portGroup.StaticIpBindings.First(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase)).StaticIp;
                    if (!network.Contains(ip, true))
                    {
                        invalidObject = new object[] { portGroup, host };
                        return NetValidationResult.StaticIpOutOfRange;
                    }
                    // An address already used by a gateway, a DNS server or an earlier host or
                    // group fails here; otherwise it is recorded for later checks.
                    if (usedIps.Contains(ip))
                    {
                        invalidObject = new object[] { portGroup, host };
                        return NetValidationResult.StaticIpNotUnique;
                    }

                    usedIps.Add(ip);
                }

                // Initiator addresses of extended groups follow the same presence, range and
                // uniqueness rules and share the same usedIps list.
                if (extendedPortGroup != null)
                {
                    foreach (var host in hosts)
                    {
                        if (!extendedPortGroup.ExpertModeBindings.Any(b =>
                            b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase) && b.UseExpertMode))
                        {
                            continue;
                        }
                        invalidObject = new object[] { extendedPortGroup, host };
                        var ip = extendedPortGroup.InitiatorIPs.FirstOrDefault(b => b.HostName.Equals(host.Parent.Name, StringComparison.OrdinalIgnoreCase))?.StaticIp;
                        if (ip == null)
                            return NetValidationResult.InitiatorIpNotFound;
                        if (!network.Contains(ip, true))
                            return NetValidationResult.InitiatorIpOutOfRange;
                        if (usedIps.Contains(ip))
                            return NetValidationResult.InitiatorIpNotUnique;
                        usedIps.Add(ip);
                    }
                }
            }

            invalidObject = null;
            return NetValidationResult.Passed;
        }

        /// <summary>
        /// Only the host-count validation runs here, so switch, VLAN and static address checks are
        /// not repeated; the exception message lists the invalid objects and the result, or NET
        /// when no objects were given.
        /// </summary>
        public virtual void Compute(int hostCount, HostEntity[] targetHosts)
        {
            if (hostCount < 0)
                throw new ArgumentException(nameof(hostCount));

            var result = Validate(hostCount, out object[] invalidObjects);
            if (result != NetValidationResult.Passed)
            {
                var objects = string.Join(", ", (invalidObjects ?? new[] { "NET" }).Select(o => o.ToString()));
                throw new InvalidOperationException($"{objects} - {result}");
            }

            // DHCP groups keep whatever Ports they already have.
            var portGroups = PortGroups.Where(g => !g.UseDhcp).ToArray();
            foreach (var portGroup in portGroups)
            {
                ComputeGroup(portGroup, hostCount, targetHosts);
            }
        }

        /// <summary>
        /// Returns baseName followed by one more than the largest numeric suffix found in group
        /// names or host port group names that start with baseName, ignoring case; "New Network",
        /// "New Network 2" and "new network 7" give "New Network 8".
        /// </summary>
        public static string GetNextPortGroupName(HostNetworking[] hosts, VmPortGroup[] portGroups, string baseName = "New Network")
        {
            if (hosts == null)
                throw new ArgumentNullException(nameof(hosts));
            if (portGroups == null)
                throw new ArgumentNullException(nameof(portGroups));
            if (baseName == null)
                throw new ArgumentException(nameof(baseName));

            var max = 0;

            var allNames = portGroups.Select(g => g.Name).Concat(hosts.SelectMany(h => h.HostPortGroups).Select(g => g.Name));
            var relevantNames = allNames.Where(g => g.StartsWith(baseName, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (relevantNames.Length > 0)
            {
                max = (relevantNames.Select(
                    g =>
                    {
                        // A suffix that is not a plain unsigned integer leaves value at 0, and
                        // NumberStyles.None also rejects signs, so such names still count as 0.
                        int.TryParse(g.Substring(baseName.Length).Trim(), NumberStyles.None, null, out var value);
                        return value;
                    })
                    .Max());
            }

            // Trim removes the leading space when baseName is empty, giving "1" rather than " 1".
            return $"{baseName} {max + 1}".Trim();
        }

        /// <summary>
        /// Picks hostCount addresses that do not answer a ping within 1000 ms, treating a reply as
        /// an address in use and any exception as free, and then replaces Ports completely,
        /// discarding anything Compute stored.
        /// </summary>
        public void AdaptPortGroup(string name, int hostCount, IEnumerable<IPAddress> staticIps = null)
        {
            VmPortGroup portGroup = GetPortGroup(name);
            if (portGroup.UseDhcp)
            {
                return;
            }

            // Given staticIps are probed instead of the group's usable range, in the order
            // supplied.
            IEnumerable<IPAddress> addresses = staticIps ?? new IPNetwork(portGroup.Network, portGroup.Cidr).GetUsableIPAddresses(portGroup.Network);
            var usableStaticIps = new List<IPAddress>();
            foreach (var ip in addresses)
            {
                bool success = false;
                try
                {
                    var reply = new Ping().Send(ip, 1000);
                    if (reply != null && reply.Status == IPStatus.Success)
                    {
                        success = true;
                    }
                }
                catch (Exception)
                {
                    success = false;
                }

                if (!success)
                    usableStaticIps.Add(ip);
                // Stops probing as soon as enough free addresses are found, so later addresses are
                // never pinged.
                if (usableStaticIps.Count >= hostCount)
                    break;
            }

            // Too few free addresses throws with NetworkOutOfRange, and Ports stays unchanged.
            if (usableStaticIps.Count < hostCount)
                throw new InvalidOperationException($"{portGroup.Name} - {NetValidationResult.NetworkOutOfRange}");

            portGroup.Ports = usableStaticIps.ToArray();
        }

        /// <summary>
        /// order maps a host index to an address; the map must have exactly as many entries as
        /// Ports, every address must already be in Ports, and each one is then written to its
        /// index, so Ports [a, b] with {0: b, 1: a} becomes [b, a].
        /// </summary>
        public void SortStaticIpByHostIndex(string groupName, Dictionary<int, IPAddress> order)
        {
            VmPortGroup portGroup = GetPortGroup(groupName);
            if (portGroup.UseDhcp)
            {
                return;
            }

            if (portGroup.Ports.Length != order.Count ||
                order.Any(item => !portGroup.Ports.Contains(item.Value)))
            {
                throw new InvalidOperationException($"{portGroup.Name} - {NetValidationResult.NetworkOutOfRange}");
            }

            foreach (var item in order)
            {
                portGroup.Ports[item.Key] = item.Value;
            }
        }

        /// <summary>
        /// When set, GetMgmtGroup must find a management group with this name, ignoring case, or
        /// First throws.
        /// </summary>
        public string DeploymentPortGroupName { get; set; }

        public VmPortGroup GetMgmtGroup()
        {
            var mgmgtGroups = PortGroups.Where(g => g.GroupType == PortGroupType.Management).ToArray();
            if (!string.IsNullOrEmpty(DeploymentPortGroupName))
            {
                return mgmgtGroups.First(g => g.Name.Equals(DeploymentPortGroupName, StringComparison.OrdinalIgnoreCase));
            }
            // Without a configured name, a DHCP management group is preferred over the first
            // management group, and First throws when there is no management group.
            VmPortGroup portGroup = mgmgtGroups.FirstOrDefault(g => g.UseDhcp) ?? mgmgtGroups.First();
            return portGroup;
        }

        /// <summary>
        /// Hosts in expert mode take their static bindings, and every other host draws the next
        /// address from one shared list of usable addresses, first for Ports and then for
        /// initiators.
        /// </summary>
        private static void ComputeGroup(VmPortGroup portGroup, int hostCount, HostEntity[] targetHosts)
        {
            // Only target hosts with an enabled expert binding count, and autoCount is kept at
            // zero or above when more of them are expert than hostCount.
            int expertCount = targetHosts.Count(h => portGroup.ExpertModeBindings.Any(x => x.UseExpertMode && x.HostName.Equals(h.Name, StringComparison.OrdinalIgnoreCase)));
            int autoCount = hostCount - expertCount;
            if (autoCount < 0)
            {
                autoCount = 0;
            }
            var isExtended = portGroup is ExtendedVmPortGroup;

            var hostPorts = portGroup.Compatibility?.PortsPerGroup ?? 1;
            // With 4 hosts, 1 in expert mode, an extended group and PortsPerGroup 1, autoCount is
            // 3 and 3*1+3 = 6 addresses are taken.
            var numberOfIPsNeeded = autoCount * hostPorts + autoCount * (isExtended ? 1 : 0);

            IPNetwork network = new IPNetwork(portGroup.Network, portGroup.Cidr);
            IPAddress[] addresses = network.GetUsableIPAddresses(portGroup.Network).Take(numberOfIPsNeeded).ToArray();

            List<IPAddress> ipList = addresses.ToList();

            List<IPAddress> ports = new List<IPAddress>();
            // Ports ends up with one entry per target host, in targetHosts order.
            foreach (var host in targetHosts)
            {
                // Host names are matched ignoring case here, as Validate matches them.
                var useExpert = portGroup.ExpertModeBindings.Any(x => x.UseExpertMode && x.HostName.Equals(host.Name, StringComparison.OrdinalIgnoreCase));
                if (useExpert)
                {
                    // A host in expert mode without a static address stops the computation.
                    var staticIp = portGroup.StaticIpBindings.FirstOrDefault(x => x.HostName.Equals(host.Name, StringComparison.OrdinalIgnoreCase))?.StaticIp;
                    if (staticIp == null)
                        throw new InvalidOperationException($"{portGroup.Name} - {NetValidationResult.StaticIpNotFound}");
                    ports.Add(staticIp);
                }
                else
                {
                    // Removing the used address from the front keeps each non-expert host's
                    // address distinct and leaves the rest for the initiator loop.
                    ports.Add(ipList[0]);
                    ipList.RemoveAt(0);
                }
            }

            portGroup.Ports = ports.ToArray();

            // The bindings and computed ports are logged as bracketed host and value pairs for
            // tracing.
            string strExpertModeBindings = string.Join(", ", portGroup.ExpertModeBindings.Select(x => $"[{x.HostName}, {x.UseExpertMode}]"));
            string strStaticIpBindings = string.Join(", ", portGroup.StaticIpBindings.Select(x => $"[{x.HostName}, {x.StaticIp}]"));
            string strPorts = string.Join(", ", portGroup.Ports.AsEnumerable());

            Log.Write($"Port Group Name:-> {portGroup.Name}, Port Group Expert Bindings:->({strExpertModeBindings}), Port Group Static Bindings:->({strStaticIpBindings}), Ports:->({strPorts})");


            if (isExtended)
            {
                var extendedPortGroup = (ExtendedVmPortGroup)portGroup;

                // create ips for initiators
                List<IPAddress> hostPortInitator = new List<IPAddress>();
                // Initiators for non-expert hosts take the addresses left after Ports, so in the
                // example above the first three go to Ports and the next three to HostPorts.
                foreach (var host in targetHosts)
                {
                    var useExpert = extendedPortGroup.ExpertModeBindings.Any(x => x.UseExpertMode && x.HostName.Equals(host.Name, StringComparison.OrdinalIgnoreCase));
                    if (useExpert)
                    {
                        var initiatorIp = extendedPortGroup.InitiatorIPs.FirstOrDefault(x => x.HostName.Equals(host.Name, StringComparison.OrdinalIgnoreCase))?.StaticIp;
                        if (initiatorIp == null)
                            throw new InvalidOperationException($"{extendedPortGroup.Name} - {NetValidationResult.InitiatorIpNotFound}");
                        hostPortInitator.Add(initiatorIp);
                    }
                    else
                    {
                        hostPortInitator.Add(ipList[0]);
                        ipList.RemoveAt(0);
                    }
                }

                // HostPorts, like Ports, holds one address per target host in targetHosts order.
                extendedPortGroup.HostPorts = hostPortInitator.ToArray();

                string strHostPorts = string.Join(", ", extendedPortGroup.HostPorts.AsEnumerable());

                Log.Write($"Port Group Name:-> {extendedPortGroup.Name}, Initiator Ports:->({strHostPorts})");
            }
        }

        /// <summary>
        /// Returns if a vlan id is invalid or not.
        /// </summary>
        /// <param name="vlanId">Vlan Id being evaluated.</param>
        public static bool CheckVlanIdInvalidRange(int vlanId) => vlanId < 0 || vlanId > 4095;
    }
}
