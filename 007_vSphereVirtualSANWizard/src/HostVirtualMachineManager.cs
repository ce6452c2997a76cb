/*
 * Handles host-side VM setup: enabling and configuring autostart, building VM names, and choosing
 * a hardware version from the host's API version. The autostart manager reference and the
 * preferred hardware version are each computed once and cached. VM names are capped at 15
 * characters. GenerateVmName derives a name from the host name and falls back to a random
 * GUID-based name when the host name cannot be used.
 */
using System;
using System.Linq;
using System.Net;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
    public class HostVirtualMachineManager : HostManager
    {
        public HostVirtualMachineManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib,
            ManagedObjectReference host, EvveVex.Sms.SmsPortTypeClient smsService)
            : base(vimService, vimSupportLib, host, smsService)
        { }

        private ManagedObjectReference _autoStartManager;
        public ManagedObjectReference AutoStartManager
        {
            get
            {
                if (_autoStartManager == null)
                {
                    _autoStartManager = VimSupportLib.GetMoRefProp(Host, "configManager.autoStartManager");
                }
                return _autoStartManager;
            }
        }

        /// <summary>
        /// Nullable, so a null value means the version has not been computed yet.
        /// </summary>
        private VmHardwareVersion? _preferedVmVersion;
        public VmHardwareVersion PreferedVmVersion
        {
            get
            {
                if (_preferedVmVersion == null)
                {
                    _preferedVmVersion = GetPreferedVmVersion();
                }
                return _preferedVmVersion.Value;
            }
        }

        /// <summary>
        /// Only turns on the host-wide autostart default. Per-VM entries are added by
        /// ConfigureVmAutoStart.
        /// </summary>
        public void EnableAutoStart()
        {
            HostAutoStartManagerConfig config = new HostAutoStartManagerConfig
            {
                defaults = new AutoStartDefaults()
                {
                    enabled = true,
                    enabledSpecified = true
                }
            };

            VimService.ReconfigureAutostart(AutoStartManager, config);
        }

        public void ConfigureVmAutoStart(ManagedObjectReference vm)
        {
            if (vm == null)
            {
                throw new ArgumentNullException(nameof(vm));
            }

            // The VM powers on first (order 1), shuts down its guest on stop, and waits for
            // heartbeat; both delays are -1.
            AutoStartPowerInfo powerInfo = new AutoStartPowerInfo
            {
                key = vm,
                startAction = "PowerOn",
                startDelay = -1,
                startOrder = 1,
                stopAction = "GuestShutdown",
                stopDelay = -1,
                waitForHeartbeat = AutoStartWaitHeartbeatSetting.yes
            };

            HostAutoStartManagerConfig config = new HostAutoStartManagerConfig { powerInfo = new[] { powerInfo } };
            VimService.ReconfigureAutostart(AutoStartManager, config);
        }

        /// <summary>
        /// The prefix must be 1 to 5 letters or digits. The DNS host name is used, or the inventory
        /// name when that is empty or 'localhost'.
        /// </summary>
        public string GenerateVmName(string prefix)
        {
            if (string.IsNullOrWhiteSpace(prefix))
            {
                throw new ArgumentException("Prefix value is null or white space.", nameof(prefix));
            }
            if (prefix.Length > 5)
            {
                throw new ArgumentOutOfRangeException(nameof(prefix));
            }
            if (prefix.Any(c => !char.IsLetterOrDigit(c)))
            {
                throw new ArgumentException("Prefix can contain only letters or digits.", nameof(prefix));
            }

            var config = (HostConfigInfo)VimSupportLib.GetDynamicProperty(Host, "config");
            string hostName = config?.network?.dnsConfig?.hostName;
            if (string.IsNullOrWhiteSpace(hostName) || "localhost".Equals(hostName, StringComparison.OrdinalIgnoreCase))
            {
                hostName = (string)VimSupportLib.GetDynamicProperty(Host, "name");
            }

            // strip domain name
            if (!string.IsNullOrWhiteSpace(hostName) && hostName.Contains('.'))
            {
                // A dotted name that parses as an IP address has no host label to keep, so a
                // random name is returned.
                if (IPAddress.TryParse(hostName, out IPAddress _))
                {
                    return GenerateRandomVmName(prefix);
                }
                // Keeps only the first label, e.g. 'node7.corp' gives 'node7'.
                hostName = hostName.Split('.')[0];
            }

            // Any character other than a letter, digit or hyphen also forces a random name.
            if (string.IsNullOrWhiteSpace(hostName) || (hostName.Any((char c) => !char.IsLetterOrDigit(c) && !c.Equals('-'))))
            {
                return GenerateRandomVmName(prefix);
            }

            var vmName = prefix + "-" + hostName;

            // Cut to 15 characters with trailing hyphens dropped, e.g. prefix 'VSA' with host
            // 'storage-node-01' gives 'VSA-storage-nod'.
            return vmName.Length > 15 ? vmName.Substring(0, 15).TrimEnd('-') : vmName;
        }

        /// <summary>
        /// A given prefix follows the same 1-to-5 character rule. A null prefix yields the first 15
        /// hex digits of a new GUID. With a prefix of length n, the name keeps 15-n-1 GUID digits,
        /// e.g. 'VSA-' plus 11.
        /// </summary>
        public static string GenerateRandomVmName(string prefix = null)
        {
            if (prefix != null)
            {
                if (prefix.Length == 0 || prefix.Length > 5)
                {
                    throw new ArgumentOutOfRangeException(nameof(prefix));
                }
                if (prefix.Any(c => !char.IsLetterOrDigit(c)))
                {
                    throw new ArgumentException("Prefix can contain only letters or digits.", nameof(prefix));
                }
            }

            string value = Guid.NewGuid().ToString("N");
            string vmName = prefix != null ? $"{prefix}-{value}" : value;

            return vmName.Length > 15 ? vmName.Substring(0, 15) : vmName;
        }

        /// <summary>
        /// Returns the names of all VirtualMachine entities under the given container, fetching
        /// only the name property.
        /// </summary>
        public string[] GetDcVirtualMachines(ManagedObjectReference dc)
        {
            if (dc == null)
            {
                throw new ArgumentNullException(nameof(dc));
            }

            var entities = VimSupportLib.getEntitiesInContainerByType(
                dc,
                "VirtualMachine",
                new[] { "name" });
            return entities.Select(p => (string)p.Value["name"]).ToArray();
        }

        /// <summary>
        /// Maps the API version by ascending thresholds: 7.0.0 gives Vmx17, 7.0.1 Vmx18, from 7.0.2
        /// up to 8.0.0 Vmx19, 8.0.0 and 8.0.1 Vmx20, and 8.0.2 or later Vmx21. Versions below 7.0.0
        /// throw, as does an unparsable version string.
        /// </summary>
        private VmHardwareVersion GetPreferedVmVersion()
        {
            Version productApiVersion = new Version(Product.apiVersion);

            if (productApiVersion < new Version(7, 0, 0))
            {
                throw new Exception($"HostAgent API version {productApiVersion} is not supported.");
            }

            if (productApiVersion < new Version(7, 0, 1))
            {
                return VmHardwareVersion.Vmx17;
            }

            if (productApiVersion < new Version(7, 0, 2))
            {
                return VmHardwareVersion.Vmx18;
            }

            if (productApiVersion < new Version(8, 0, 0))
            {
                return VmHardwareVersion.Vmx19;
            }

            if (productApiVersion < new Version(8, 0, 2))
            {
                return VmHardwareVersion.Vmx20;
            }

            return VmHardwareVersion.Vmx21;
        }
    }
}
