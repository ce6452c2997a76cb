/*
 * Defines the verbs and options that the CommandLine library parses for unattended runs: deploy,
 * addnode, update, installvcp, updatevcp and download. Deploy and addnode take every option from
 * UnattendedBaseOptions and add none of their own. The other verbs declare separate sets. Short
 * letters are unique only within a verb, so 's' means nssuppress for deploy but address for
 * update. Attribute defaults apply when an option is omitted.
 */
using System.Collections.Generic;
using CommandLine;
using EvveVex.SmartDeployment.Actions.GuestOs;
using vSphereVirtualSANWizard.Model;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// Abstract, so it never acts as a verb itself; the parser enforces its required options
	/// (vCenter address, user, both passwords and the XML path) for each verb that derives from it.
	/// </summary>
	public abstract class UnattendedBaseOptions
	{
		[Option('a', "vcaddress", Required = true, HelpText = "vCenter address.")]
		public string VcAddress { get; set; }

		[Option('u', "vcusername", Required = true, HelpText = "vCenter username.")]
		public string VcUserName { get; set; }

		[Option('p', "vcpassword", Required = true, HelpText = "vCenter password.")]
		public string VcPassword { get; set; }

		[Option('v', "vmpassword", Required = true, HelpText = "VM password.")]
		public string VmPassword { get; set; }

		[Option('d', "dcsadminpassword", Required = true, HelpText = "RalnezoAdmin password.")]
		public string RalnezoAdminPassword { get; set; }

		[Option('n', "dcname", Required = false, HelpText = "Datacenter name.")]
		public string DcName { get; set; }

		[Option('t', "wintype", Required = false, Default = OperatingSystemType.DesktopExperience, HelpText = "Windows type of the operating system. Supported values: DesktopExperience|Core.")]
		public OperatingSystemType WinType { get; set; }

		[Option('w', "winver", Required = false, Default = KnownWindowsVersion.Server2025, HelpText = "Windows version of the ISO image to be used. Supported values: Server2016|Server2019|Server2022|Server2025. Note: EvveVex does not offer Windows Server 2016 Core ISO.")]
		public KnownWindowsVersion WinVer { get; set; }

		[Option('s', "nssuppress", Required = false, Default = false, HelpText = "Do not produce a warning if the virtual machine name check with nslookup returns the positive result.")]
		public bool NSSuppress { get; set; }

		[Option('e', "expertpool", Required = false, Default = false, HelpText = "Load the expert pool settings from the xml.")]
		public bool ExpertPool { get; set; }

		[Option('f', "file", Required = true, HelpText = "Configuration XML file path.")]
		public string ConfigPath { get; set; }
	}

	[Verb("deploy", HelpText = "New deployment.")]
	public class UnattendedDeployOptions : UnattendedBaseOptions
	{

	}

	[Verb("addnode", HelpText = "Add nodes to an existing deployment.")]
	public class UnattendedAddNodeOptions : UnattendedBaseOptions
	{

	}

	/// <summary>
	/// Unlike deploy and addnode, this verb and the two plugin verbs take an EvveVex server address
	/// instead of vCenter connection options.
	/// </summary>
	[Verb("update", HelpText = "Update an existing deployment.")]
	public class UnattendedUpdateOptions
	{
		[Option('s', "address", Required = true, HelpText = "EvveVex server name or IP address.")]
		public string Address { get; set; }

		/// <summary>
		/// Optional, but when given it needs exactly two space-separated values, username then
		/// password, e.g. -c admin secret.
		/// </summary>
		[Option('c', "credential", Separator = ' ', Min = 2, Max = 2, Required = false, HelpText = "EvveVex server username and password.")]
		public IEnumerable<string> Credential { get; set; }

		[Option('d', "dcsadminpassword", Required = true, HelpText = "RalnezoAdmin password.")]
		public string RalnezoAdminPassword { get; set; }

		/// <summary>
		/// Both waits are unsigned seconds defaulting to 300, i.e. five minutes each; the u suffix
		/// makes each default a uint to match its property.
		/// </summary>
		[Option('h', "waithostsdelay", Required = false, Default = 300u, HelpText = "Time in seconds to wait until hosts' recovery.")]
		public uint WaitHostsDelay { get; set; }

		[Option('v', "waitvirtualdisksdelay", Required = false, Default = 300u, HelpText = "Time in seconds to wait until mirrored virtual disks become healthy.")]
		public uint WaitVirtualDisksDelay { get; set; }
	}

	[Verb("installvcp", HelpText = "Install vCenter Plugin.")]
	public class UnattendedInstallVCPOptions
	{
		[Option('s', "address", Required = true, HelpText = "EvveVex server name or IP address.")]
		public string Address { get; set; }

		[Option('c', "credential", Separator = ' ', Min = 2, Max = 2, Required = false, HelpText = "EvveVex server username and password.")]
		public IEnumerable<string> Credential { get; set; }

		/// <summary>
		/// At least one server is required; several go space-separated after the switch, e.g. -v
		/// srv1 srv2.
		/// </summary>
		[Option('v', "vcpservers", Separator = ' ', Min = 1, Required = true, HelpText = "Servers that need to have vCenter Plugin installed.")]
		public IEnumerable<string> InstallVCPServers { get; set; }
	}

	[Verb("updatevcp", HelpText = "Update vCenter Plugin.")]
	public class UnattendedUpdateVCPOptions
	{
		[Option('s', "address", Required = true, HelpText = "EvveVex server name or IP address.")]
		public string Address { get; set; }

		[Option('c', "credential", Separator = ' ', Min = 2, Max = 2, Required = false, HelpText = "EvveVex server username and password.")]
		public IEnumerable<string> Credential { get; set; }
	}

	/// <summary>
	/// Every option here has a default, so the bare verb "download" is a complete command.
	/// </summary>
	[Verb("download", HelpText = "Download installation files.")]
	public class UnattendedDownloadOptions
	{
		/// <summary>
		/// The Default is a WinType value, like the property (an OperatingSystemType value fails to
		/// set); per the help text, WinType also accepts All.
		/// </summary>
		[Option('t', "wintype", Required = false, Default = WinType.DesktopExperience, HelpText = "Windows type of the operating system. Supported values: DesktopExperience|Core|All.")]
		public WinType WindowsType { get; set; }

		[Option('w', "winver", Required = false, Default = WinVersion.Server2025, HelpText = "Download ISO images with the specified Windows version. Supported values: Server2016|Server2019|Server2022|Server2025|All. Note: EvveVex does not offer Windows Server 2016 Core ISO.")]
		public WinVersion WindowsVersion { get; set; }

		/// <summary>
		/// Signed so that -1 can mean retry until success; 0 disables retries, and the default of 5
		/// allows five further attempts after the first failure.
		/// </summary>
		[Option('r', "retrycount", Default = 5, Required = false, HelpText = "Number of retries in case of initial download failure. Set this number to 0 to do no retries, -1 to retry infinitely until success.")]
		public int RetryCount { get; set; }
	}
}
