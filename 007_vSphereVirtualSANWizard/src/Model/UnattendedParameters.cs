/*
 * Turns the option objects filled by the command-line parser into parameter sets, one class per
 * verb, which Wizard stores as CommandParameters. Password options are converted to SecureString
 * with ToSecureString and stay null when the option is absent. The update and plugin verbs share a
 * base class that holds the server address and an optional user name and password pair. The
 * download parameters map their enum choices onto OperatingSystemType and KnownWindowsVersion.
 */
using System.Linq;
using System.Net;
using System.Security;
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Actions.GuestOs;

namespace vSphereVirtualSANWizard.Model
{
    /// <summary>
    /// Parameters of the deploy and addnode verbs, with the passwords held as SecureString.
    /// </summary>
    public class UnattendedDeploy
    {
        /// <summary>
        /// Takes the shared base options, so Wizard builds it from both the deploy verb and the
        /// addnode verb.
        /// </summary>
        public UnattendedDeploy(UnattendedBaseOptions o)
        {
            VcAddress = o.VcAddress;
            VcUserName = o.VcUserName;
            VcPassword = o.VcPassword?.ToSecureString();
            VmPassword = o.VmPassword?.ToSecureString();
            RalnezoAdminPassword = o.RalnezoAdminPassword?.ToSecureString();
            DcName = o.DcName;
            WinType = o.WinType;
            WinVer = o.WinVer;
            NSSuppress = o.NSSuppress;
            ExpertPool = o.ExpertPool;
            ConfigPath = o.ConfigPath;
        }

        public string VcAddress { get; }
        public string VcUserName { get; }
        public SecureString VcPassword { get; }
        public SecureString VmPassword { get; }
        public SecureString RalnezoAdminPassword { get; }
        /// <summary>
        /// The only settable member, so DcName can be changed after parsing.
        /// </summary>
        public string DcName { get; set; }
        public OperatingSystemType WinType { get; }
        public KnownWindowsVersion WinVer { get; }
        public bool NSSuppress { get; }
        public bool ExpertPool { get; }
        public string ConfigPath { get; }
    }

    /// <summary>
    /// Server address and optional credential shared by the update and plugin verbs.
    /// </summary>
    public abstract class UnattendedServerParameters
    {
        protected UnattendedServerParameters(string address, System.Collections.Generic.IEnumerable<string> credential)
        {
            HostName = address;
            // The option takes exactly two values: user name, then password.
            var c = credential?.ToArray();
            // Any other count, or no option at all, leaves Credential null instead of failing;
            // ["admin", "pw"] gives a NetworkCredential with that user and password.
            Credential = c != null && c.Length == 2 ? new NetworkCredential(c[0], c[1]) : null;
        }

        public string HostName { get; }
        public NetworkCredential Credential { get; }
    }

    public class UnattendedUpdate : UnattendedServerParameters
    {
        public UnattendedUpdate(UnattendedUpdateOptions o) : base(o.Address, o.Credential)
        {
            RalnezoAdminPassword = o.RalnezoAdminPassword?.ToSecureString();
            WaitHostsDelay = o.WaitHostsDelay;
            WaitVirtualDisksDelay = o.WaitVirtualDisksDelay;
        }

        public SecureString RalnezoAdminPassword { get; }
        /// <summary>
        /// Both delays come straight from the command-line options as uint, unlike the int defaults
        /// in Settings.
        /// </summary>
        public uint WaitHostsDelay { get; }
        public uint WaitVirtualDisksDelay { get; }
    }

    public class UnattendedInstallVCP : UnattendedServerParameters
    {
        public UnattendedInstallVCP(UnattendedInstallVCPOptions o) : base(o.Address, o.Credential)
        {
            // ToArray copies the server list into an array; without the option the array is null.
            InstallVCPServers = o.InstallVCPServers?.ToArray();
        }

        public string[] InstallVCPServers { get; }
    }

    public class UnattendedUpdateVCP : UnattendedServerParameters
    {
        public UnattendedUpdateVCP(UnattendedUpdateVCPOptions o) : base(o.Address, o.Credential)
        {
        }
    }

    /// <summary>
    /// Parameters of the download verb. WinType and WinVer give the single image type and version
    /// the wizard's own Windows choice reads; All falls back to the option defaults.
    /// </summary>
    public class UnattendedDownload
    {
        public UnattendedDownload(UnattendedDownloadOptions o)
        {
            WindowsType = o.WindowsType;
            WindowsVersion = o.WindowsVersion;
            RetryCount = o.RetryCount;
        }

        public WinType WindowsType { get; }
        public WinVersion WindowsVersion { get; }
        public int RetryCount { get; }

        /// <summary>
        /// All falls back to DesktopExperience; any other value is cast by number, so Core (1)
        /// becomes the OperatingSystemType whose value is 1.
        /// </summary>
        public OperatingSystemType WinType =>
            WindowsType == Model.WinType.All ? OperatingSystemType.DesktopExperience : (OperatingSystemType)WindowsType;

        /// <summary>
        /// All falls back to Server2025; otherwise the value is cast by number, so Server2019 (1)
        /// becomes the KnownWindowsVersion whose value is 1.
        /// </summary>
        public KnownWindowsVersion WinVer =>
            WindowsVersion == Model.WinVersion.All ? KnownWindowsVersion.Server2025 : (KnownWindowsVersion)WindowsVersion;
    }
}
