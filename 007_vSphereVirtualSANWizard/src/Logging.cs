/*
 * Turns deployment settings, validation results and arbitrary objects into multi-line text and
 * writes each as a single info log entry. PrintConfigInfo walks the VM and guest sections, the
 * target hosts' storage, the optional server configuration, the switch bindings and the virtual
 * network, using GetGroupSummary for each port group. PrintConfigValidationResults and PrintObject
 * use GetObjectSummary, which reads public fields and properties by reflection. All members are
 * static and share no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Templates.GuestOs.XmlTemplate;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// The class providing logging functionalities.
    /// </summary>
    public class Logging
    {
        /// <summary>
        /// Print deployment configuration parameters.
        /// </summary>
        /// <param name="config">Deployment configuration</param>
        public static void PrintConfigInfo(DeploymentConfiguration config)
        {
            // Only the configuration itself is checked for null; the sections and host lists read
            // below are dereferenced directly.
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Deployment configuration parameters:");

            VmConfigurationSection vmSection = config.GetSection<VmConfigurationSection>();
            sb.AppendLine($"CPU: {vmSection.CpuCount}");
            sb.AppendLine($"RamSize: {vmSection.RamSize}");
            sb.AppendLine($"DiskSize: {vmSection.DiskSize}");
            sb.AppendLine($"TimeZone: {vmSection.TimeZone}");
            sb.AppendLine($"LanguagePackTag: {vmSection.LanguagePackTag}");
            sb.AppendLine($"NtpServer: {vmSection.NtpServer}");
            sb.AppendLine($"DNSSuffix: {vmSection.DnsSuffix}");
            sb.AppendLine($"ServerGroupName: {vmSection.ServerGroupName}");
            sb.AppendLine($"DataAccessMode: {vmSection.HostStorageType}");
            sb.AppendLine($"AutoCreatePool: {vmSection.AutoCreatePool}");
            sb.AppendLine($"RegisterVCenterAsHost: {vmSection.RegisterVCenterAsHost}");
            sb.AppendLine($"UserName: {vmSection.UserName}");

            GuestConfigurationSection guestSection = config.GetSection<GuestConfigurationSection>();
            sb.AppendLine($"InstallationMedia: {guestSection.InstallationMedia}");
            sb.AppendLine($"LicenseKey: {guestSection.LicenseKey}");

            sb.AppendLine("Storage:");
            // One line per target host; the null-conditional on TargetDatastore leaves the
            // datastore empty when none is chosen.
            foreach(var host in config.TargetHosts)
            {
                sb.AppendLine($"{host.Name}: VMName = {host.VmName}," +
                              $" Datastore = {host.Storage.TargetDatastore?.name}");
            }

            // The MiscConfiguration and ExpertPoolConfiguration blocks appear only when
            // serverConfiguration is set, and the expert pool block also needs ExpertPoolConfig.
            if (config.serverConfiguration != null)
            {
                sb.AppendLine("MiscConfiguration:");

                foreach (var server in config.serverConfiguration.MiscConfiguration)
                {
                    sb.AppendLine($"{server.HostName}: InstallvCenterPlugin = {server.InstallvCenterPlugin}");
                }

                if (config.serverConfiguration.ExpertPoolConfig != null)
                {
                    sb.AppendLine("ExpertPoolConfiguration:");
                    foreach (var poolInfo in config.serverConfiguration.ExpertPoolConfig)
                    {
                        // For example, host "esx1" with SAU 8 and MaxTier 2 gives "Host - esx1:
                        // SAU size = 8, Max tier = 2".
                        sb.AppendLine(string.Format("Host - {0}: SAU size = {1}, Max tier = {2}", poolInfo.HostName, poolInfo.SAU, poolInfo.MaxTier));
                        sb.AppendLine("Storage Devices -");
                        // A null device list skips the devices but still leaves the "Storage
                        // Devices -" header above with nothing under it.
                        if (poolInfo.StorageDeviceList != null)
                        {
                            foreach (var device in poolInfo.StorageDeviceList)
                            {
                                sb.AppendLine("Device - " + device.DisplayName + " : ");
                                sb.AppendLine(string.Format("Device path = {0}, Capacity = {1}, Tier = {2}",
                                              device.DevicePath, device.Capacity, device.Tier));
                            }
                        }
                    }
                }
            }

            sb.AppendLine("Networking:");
            foreach (var host in config.TargetHosts)
            {
                foreach (var vSwitch in host.Networking.Switches)
                {
                    // Bindings are matched to a switch by name, ignoring case, so "vSwitch0"
                    // matches "VSWITCH0". A switch with no binding prints nothing, and a binding
                    // whose switch is not in Switches is never printed.
                    var switchBindings = host.Networking.SwitchBindings
                        .Where(b => b.SwitchName.Equals(vSwitch.Name, StringComparison.OrdinalIgnoreCase));

                    foreach (var binding in switchBindings)
                    {
                        // For example: "esx1: VirtualSwitch = vSwitch0, PhysicalNics = [vmnic0,
                        // vmnic1], PortGroups = [iSCSI]".
                        sb.AppendLine(host.Name +
                                ": VirtualSwitch = " + vSwitch.Name +
                                ", PhysicalNics = [" + string.Join(", ", binding.PhysicalNics) + "]" +
                                ", PortGroups = [" + string.Join(", ", binding.PortGroups) + "]");
                    }
                }
            }

            NetConfigurationSection netSection = config.GetSection<NetConfigurationSection>();
            sb.AppendLine("Virtual Network:");
            foreach (VmPortGroup portGroup in netSection.VirtualNetwork.PortGroups)
            {
                sb.AppendLine(GetGroupSummary(portGroup) ?? "");
            }

            // The whole report goes out as one entry, so its lines stay together in the log.
            Log.LogInfo(sb.ToString());
        }

        /// <summary>
        /// Print config validation results.
        /// </summary>
        /// <param name="results">array of config validation results</param>
        public static void PrintConfigValidationResults(ConfigValidationResult[] results)
        {
            // An empty array logs only the header line.
            if (results == null)
            {
                throw new ArgumentNullException(nameof(results));
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Config validation results:");

            foreach (var result in results)
            {
                // Each result is built on its own and ends with a newline; the AppendLine that
                // adds it to the report then leaves a blank line between results.
                StringBuilder sbResultBuilder = new StringBuilder();
                sbResultBuilder.AppendLine($"{result.Severity} -> {result.Issue}");

                // The lifted comparison is false when Params is null as well as when it is empty,
                // so the "PARAMS:" header appears only when there is something to list.
                if (result.Params?.Length > 0)
                {
                    sbResultBuilder.AppendLine("PARAMS:");
                    foreach (var param in result.Params)
                    {
                        sbResultBuilder.AppendLine(GetObjectSummary(param));
                    }
                }

                sb.AppendLine(sbResultBuilder.ToString());
            }

            Log.LogInfo(sb.ToString());
        }

        /// <summary>
        /// Print object
        /// </summary>
        /// <param name="header">header string</param>
        /// <param name="obj">subject object</param>
        public static void PrintObject(string header, object obj)
        {
            // The header is not checked; a null header becomes just a newline.
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(header);
            sb.AppendLine(GetObjectSummary(obj));

            Log.LogInfo(sb.ToString());
        }

        /// <summary>
        /// Print array
        /// </summary>
        /// <param name="header">header string</param>
        /// <param name="obj">subject array</param>
        public static void PrintArray(string header, object[] obj)
        {
            // Unlike PrintObject, a null array is accepted and logged as the word "null"; null
            // elements show as empty entries in the comma-joined list.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(header);
            if (obj == null)
            {
                sb.AppendLine("null");
            }
            else
            {
                sb.AppendLine(string.Join(", ", obj));
            }
            Log.LogInfo(sb.ToString());
        }

        /// <summary>
        /// Returns log summary for portGroup object.
        /// </summary>
        /// <param name="portGroup">portGroup object</param>
        /// <returns>object summary</returns>
        private static string GetGroupSummary(VmPortGroup portGroup)
        {
            StringBuilder sb = new StringBuilder();
            string name = portGroup.Name;
            string groupType = portGroup.GroupType.ToString();

            sb.AppendLine($"--- PortGroup: {name} ---");
            sb.AppendLine($"Type        : {groupType}");

            if (portGroup.UseDhcp)
            {
                sb.AppendLine("DHCP        : Enabled");
            }

            // A missing network or gateway prints "N/A", so the range line has a fixed shape, for
            // example "N/A / 24".
            string network = portGroup.Network != null ? portGroup.Network.ToString() : "N/A";
            string cidr = portGroup.Cidr.ToString();
            string gateway = portGroup.DefaultGateway != null ? portGroup.DefaultGateway.ToString() : "N/A";
            
            sb.AppendLine($"IP Range    : {network} / {cidr}");
            sb.AppendLine($"Gateway     : {gateway}");

            // The DNS line is written only for a non-empty list, and null entries in it show as
            // "N/A".
            if (portGroup.DnsServers != null && portGroup.DnsServers.Any())
            {
                sb.AppendLine($"DNS         : {string.Join(", ", portGroup.DnsServers.Select(d => d != null ? d.ToString() : "N/A"))}");
            }
            // The blank line separates the group-wide settings from the per-host lines below.
            sb.AppendLine();

            // Each per-host binding list becomes a map keyed by host name. A null list counts as
            // empty, and null entries or null host names are dropped. ToDictionary throws
            // ArgumentException if a list names the same host twice.
            var expertModes = (portGroup.ExpertModeBindings ?? Enumerable.Empty<ExpertModeBinding>())
                .Where(x => x != null && x.HostName != null)
                .ToDictionary(x => x.HostName, x => x.UseExpertMode);

            var staticIps = (portGroup.StaticIpBindings ?? Enumerable.Empty<StaticIpBinding>())
                .Where(x => x != null && x.HostName != null)
                .ToDictionary(x => x.HostName, x => x.StaticIp);

            var vlanIds = (portGroup.VlanIds ?? Enumerable.Empty<VlanIdBinding>())
                .Where(x => x != null && x.HostName != null)
                .ToDictionary(x => x.HostName, x => x.VlanId);

            // Initiator addresses are collected only for Target groups that are
            // ExtendedVmPortGroup instances with a non-empty InitiatorIPs list; in every other
            // case the map stays empty.
            var initiators = new Dictionary<string, string>();
            if (portGroup.GroupType == PortGroupType.Target)
            {
                if (portGroup is ExtendedVmPortGroup extGroup && extGroup.InitiatorIPs != null && extGroup.InitiatorIPs.Any())
                {
                    initiators = extGroup.InitiatorIPs
                        .Where(x => x != null && x.HostName != null)
                        .ToDictionary(x => x.HostName, x => x.StaticIp != null ? x.StaticIp.ToString() : "N/A");
                }
            }

            // Every host named in any map gets exactly one line. Union drops repeats with
            // case-sensitive string comparison and keeps first-seen order, starting with the
            // expert mode hosts.
            var allNodes = expertModes.Keys
                .Union(staticIps.Keys)
                .Union(vlanIds.Keys)
                .Union(initiators.Keys);

            foreach (var node in allNodes)
            {
                // A host missing from the expert mode map counts as not in expert mode, and its
                // static IP and VLAN values are not printed even when they exist.
                bool isExpertMode = expertModes.TryGetValue(node, out var expMode) ? expMode : false;

                if (!isExpertMode)
                {
                    sb.AppendLine($"{node} : Expert Mode = False");
                    continue;
                }

                string staticIp = staticIps.TryGetValue(node, out var sIp) ? (sIp != null ? sIp.ToString() : "N/A") : "N/A";
                string vlanId = vlanIds.TryGetValue(node, out var vId) ? vId.ToString() : "N/A";
                
                // The initiator column appears only for Target groups; a host without an initiator
                // entry shows "N/A".
                if (portGroup.GroupType == PortGroupType.Target)
                {
                    string initiatorIp = initiators.TryGetValue(node, out var iIp) ? iIp : "N/A";
                    sb.AppendLine($"{node} : Expert Mode = True, Static IP = {staticIp}, VLAN Id = {vlanId}, Initiator IP = {initiatorIp}");
                }
                else
                {
                    sb.AppendLine($"{node} : Expert Mode = True, Static IP = {staticIp}, VLAN Id = {vlanId}");
                }
            }
            
            sb.AppendLine();
            // The dashed line closes each group's block, so consecutive port groups stay apart in
            // the log.
            sb.AppendLine("----------------------------------------");

            return sb.ToString();
        }

        /// <summary>
        /// Returns log summary for given object.
        /// </summary>
        /// <param name="obj">subject object</param>
        /// <returns>object summary</returns>
        private static string GetObjectSummary(object obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            StringBuilder sb = new StringBuilder();

            sb.AppendLine($"Object type: {obj.GetType()}");

            Type objType = obj.GetType();
            // GetMembers with no flags returns public instance and static members; only fields and
            // properties are kept.
            foreach (MemberInfo info in objType.GetMembers().Where(m => m.MemberType == MemberTypes.Field
                             || m.MemberType == MemberTypes.Property))
            {
                object result;
                try
                {
                    // The value is read by name through late binding. A property that needs
                    // arguments, such as an indexer, or one whose getter throws lands in the catch
                    // below.
                    result = objType.InvokeMember(info.Name,
                                BindingFlags.InvokeMethod | BindingFlags.GetField | BindingFlags.GetProperty,
                                null, obj, new object[] { });

                    // Array covariance makes a string[] match here and be joined with commas,
                    // while an int[] does not match and prints its type name.
                    if (result is object[])
                    {
                        result = string.Join(",", (object[])result);
                    }
                }
                catch (Exception ex)
                {
                    // A failing member does not stop the dump; its exception message is logged in
                    // place of the value.
                    result = ex.Message;
                }

                // A null value leaves nothing after the colon.
                sb.AppendLine($"{info.Name}: {result}");
            }

            return sb.ToString();
        }
    }
}
