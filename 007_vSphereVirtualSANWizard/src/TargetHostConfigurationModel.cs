using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;

using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Templates.Helpers;

using Vim25Api;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// Placeholder model for network configuration section to store <see cref="DeploymentConfiguration"/>.
	/// </summary>
	/// <see cref="IConfigurationSection"/>
	public class NetConfigurationSection : ConfigurationSection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public NetConfigurationSection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration">Configuration instance.</param>
		public NetConfigurationSection(DeploymentConfiguration configuration)
			: base(configuration)
		{
		}

		/// <summary>
		/// Return <see cref="HostNetworking"/> for All hosts.
		/// </summary>
		[XmlIgnore]
		public HostNetworking[] Hosts => Configuration?.Inventory?.Select(h => h.Networking).ToArray() ?? new HostNetworking[0];

		/// <summary>
		/// Virtual Network model.
		/// </summary>
		public VirtualNetwork VirtualNetwork { get; set; }

		/// <summary>
		/// Validate the section data.
		/// </summary>
		/// <param name="results">The issues found by the validation method.</param>
		/// <returns>
		/// True if validation is passed (Warnings are allowed); otherwise false.
		/// </returns>
		public override bool Validate(out ConfigValidationResult[] results)
		{
			bool passed = true;

			List<ConfigValidationResult> validationResults = new List<ConfigValidationResult>();

			//	Validate VDW settings.
			var targetHosts = Hosts.Where(h => h.Parent.IsDeploymentTarget).ToArray();

			// Target hosts are picked through each networking entry's parent host, so a host
			// without networking data is never treated as a target here.
			if (targetHosts.Length == 0)
			{
				ConfigValidationResult validationResult = new ConfigValidationResult
				{
					Issue = ValidationIssue.TargetHosts,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(validationResult);
				passed = false;
			}
			else
			{
				//	Validate network.
				object[] validationInfo = null;
				// When VirtualNetwork is null the result is null, which differs from Passed, so a
				// missing network model fails validation with a null first parameter.
				NetValidationResult? netValidationResult = VirtualNetwork?.Validate(targetHosts, Hosts, out validationInfo);
				if (netValidationResult != NetValidationResult.Passed)
				{
					// The Network result's parameters are the network outcome first, then any
					// extra details from the network check, e.g. { outcome, detail1, detail2 }.
					object[] val_infos = validationInfo ?? new object[0];

					var validationResult = new ConfigValidationResult
					{
						Issue = ValidationIssue.Network,
						Severity = IssueSeverity.Error,
						Params = new object[] { netValidationResult }.Concat(val_infos).ToArray()
					};
					validationResults.Add(validationResult);
					passed = false;
				}

				// A downed link only warns and does not fail validation; hosts with no NIC list
				// are skipped.
				foreach (var h in targetHosts.Where(h => h.PhysicalNics != null))
				{
					foreach (var nic in h.PhysicalNics)
					{
						if (nic.IsLinkDown)
						{
							var validationResult = new ConfigValidationResult
							{
								Issue = ValidationIssue.NicLinkDown,
								Severity = IssueSeverity.Warning,
								Params = new object[] { h, nic }
							};
							validationResults.Add(validationResult);
						}
					}
				}
			}

			results = validationResults.ToArray();
			return passed;
		}
	}

	/// <summary>
	/// Placeholder model for guest configuration section to store <see cref="DeploymentConfiguration"/>.
	/// </summary>
	/// <see cref="IConfigurationSection"/>
	public class GuestConfigurationSection : ConfigurationSection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public GuestConfigurationSection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration">Configuration instance.</param>
		public GuestConfigurationSection(DeploymentConfiguration configuration)
			: base(configuration)
		{
		}

		/// <summary>
		/// OS installationMedia(ISO Image) path
		/// </summary>
		[XmlIgnore]
		public string InstallationMedia { get; set; }

		/// <summary>
		/// OS Licence Key.
		/// </summary>
		[XmlIgnore]
		public string LicenseKey { get; set; }

		/// <summary>
		/// OS installationMedia(ISO Image) name
		/// </summary>
		[XmlIgnore]
		public string ImageName { get; set; }

		/// <summary>
		/// Guest Id.
		/// </summary>
		[XmlIgnore]
		public VmGuestId VmGuestId { get; set; }

		/// <summary>
		/// Hardware Version.
		/// </summary>
		[XmlIgnore]
		public VmHardwareVersion VmVersion { get; set; }

		/// <summary>
		/// Validate the section data.
		/// </summary>
		/// <param name="results">The issues found by the validation method.</param>
		/// <returns>
		/// True if validation is passed (Warnings are allowed); otherwise false.
		/// </returns>
		public override bool Validate(out ConfigValidationResult[] results)
		{
			bool passed = true;

			List<ConfigValidationResult> validationResults = new List<ConfigValidationResult>();

			// Guards against enum values with no named member, such as a cast integer read from
			// elsewhere.
			if (!System.Enum.IsDefined(typeof(VmGuestId), VmGuestId))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.VmGuestId,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			if (!System.Enum.IsDefined(typeof(VmHardwareVersion), VmVersion))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.VmHardwareVersion,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			// Also fails when the path is null or empty, since File.Exists returns false for
			// those.
			if (!System.IO.File.Exists(InstallationMedia))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.InstallationMedia,
					Severity = IssueSeverity.Error
				};
				validationResults.Add(vr);
				passed = false;
			}

			// A missing license key only warns, so validation can still pass.
			if (string.IsNullOrWhiteSpace(LicenseKey))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.LicenseKey,
					Severity = IssueSeverity.Warning
				};
				validationResults.Add(vr);
			}

			results = validationResults.ToArray();
			return passed;
		}
	}

	/// <summary>
	/// Placeholder model for VM configuration section to store <see cref="DeploymentConfiguration"/>.
	/// </summary>
	/// <see cref="IConfigurationSection"/>
	public class VmConfigurationSection : ConfigurationSection
	{

		/// <summary>
		/// True if the VMs are going to be created as new ones.
		/// False if we are going to replace existing VMs.
		/// </summary>
		[XmlIgnore]
		public bool IsFreshDeployment { get; set; } = false;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VmConfigurationSection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration">Configuration instance.</param>
		public VmConfigurationSection(DeploymentConfiguration configuration)
			: base(configuration)
		{
		}

		/// <summary>
		/// Create virtual disk.
		/// </summary>
		[XmlIgnore]
		public bool CreateVirtualDisk { get; set; }

		/// <summary>
		/// Create VIMDatastore.
		/// </summary>
		[XmlIgnore]
		public bool CreateVimDatastore { get; set; }

		/// <summary>
		/// Virtual disk name.
		/// </summary>
		[XmlIgnore]
		public string VirtualDiskName { get; set; }

		/// <summary>
		/// Virtual disk size.
		/// </summary>
		[XmlIgnore]
		public string VirtualDiskSize { get; set; }

		/// <summary>
		/// VM prefix.
		/// </summary>
		[XmlIgnore]
		public string Prefix { get; set; }

		/// <summary>
		/// Number of CPU cores.
		/// </summary>
		public int CpuCount { get; set; }

		/// <summary>
		/// Number preferd CPU cores.
		/// </summary>
		[XmlIgnore]
		public int PreferedCpuCount { get; set; }

		/// <summary>
		/// Amount of RAM in Mb.
		/// </summary>
		public long RamSize { get; set; }

		/// <summary>
		/// Amount preferd RAM in Mb.
		/// </summary>
		[XmlIgnore]
		public long PreferedRamSize { get; set; }

		/// <summary>
		/// Size of system disk in Gb.
		/// </summary>
		public long DiskSize { get; set; }

		/// <summary>
		/// Size preferd system disk in Gb.
		/// </summary>
		[XmlIgnore]
		public long PreferedDiskSize { get; set; }

		/// <summary>
		/// Time zone ID.
		/// </summary>
		public string TimeZone { get; set; }

		public string LanguagePackTag { get; set; }

		/// <summary>
		/// Domain admin user name.
		/// </summary>
		[XmlIgnore]
		public string UserName { get; set; }

		[XmlIgnore]
		public string RalnezoUserName { get; set; }

		/// <summary>
		/// Domain admin password for unattend.xml.
		/// </summary>
		[XmlIgnore]
		public System.Security.SecureString Password { get; set; }

		/// <summary>
		/// SDNAS admin password.
		/// </summary>
		[XmlIgnore]
		public System.Security.SecureString RalnezoAdminPassword { get; set; }
		/// <summary>
		/// Admin password for guest OS.
		/// </summary>
		[XmlIgnore]
		public System.Security.SecureString GeneratedPassword { get; set; }

		[XmlIgnore]
		public string StorageBackupFolder { get; set; }

		public bool RegisterVCenterAsHost
		{
			get;
			set;
		}

		public string NtpServer { get; set; }

		public bool AutoCreatePool { get; set; }

		public string DnsSuffix { get; set; }

		/// <summary>
		/// ServerGroup name to be used by ClusterCreate action.
		/// </summary>
		[XmlIgnore]
		public string ServerGroupName { get; set; }

		public HostStorageType HostStorageType
		{
			get;
			set;
		}

		[XmlIgnore]
		public RdmMode RdmMode
		{
			get;
			set;
		}

		/// <summary>
		/// Validate the section data.
		/// </summary>
		/// <param name="results">The issues found by the validation method.</param>
		/// <returns>
		/// True if validation is passed (Warnings are allowed); otherwise false.
		/// </returns>
		public override bool Validate(out ConfigValidationResult[] results)
		{
			bool passed = true;

			List<ConfigValidationResult> validationResults = new List<ConfigValidationResult>();

			if (string.IsNullOrWhiteSpace(Prefix))
			{
				ConfigValidationResult validationResult = new ConfigValidationResult
				{
					Issue = ValidationIssue.VmPrefix,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(validationResult);
				passed = false;
			}


			// Below the minimum is an error; below the preferred value but at or above the minimum
			// is only a warning.
			if (CpuCount < MinCpuCount)
			{
				ConfigValidationResult vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.CpuCount,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			if (CpuCount < PreferedCpuCount)
			{
				ConfigValidationResult vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.LowCpuCount,
					Severity = IssueSeverity.Warning
				};

				validationResults.Add(vr);
			}

			if (RamSize < MinRamSize)
			{
				ConfigValidationResult vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.RamSize,
					Severity = IssueSeverity.Error
				};
				validationResults.Add(vr);
				passed = false;
			}
			if (RamSize < PreferedRamSize)
			{
				ConfigValidationResult vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.LowRamSize,
					Severity = IssueSeverity.Warning
				};

				validationResults.Add(vr);
			}

			if (DiskSize < MinDiskSize)
			{
				ConfigValidationResult vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.DiskSize,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			// The ID must match exactly one system time zone; a null or unknown ID gives a count
			// of zero and fails.
			if (1 != System.TimeZoneInfo.GetSystemTimeZones().Count(z => z.Id.Equals(TimeZone)))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.TimeZone,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			if (string.IsNullOrWhiteSpace(UserName))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.UserName,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			if (string.IsNullOrWhiteSpace(RalnezoUserName))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.RalnezoUserName,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			// A null SecureString passes null to the password check.
			if (!ValidatePassword(Password?.ToUnsecureString()))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.Password,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			if (!ValidatePassword(RalnezoAdminPassword?.ToUnsecureString()))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.RalnezoAdminPassword,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			// Host NTP servers check, if model NTP server has been skipped
			if (string.IsNullOrEmpty(NtpServer))
			{
				List<string> missingNTPServers = Configuration.TargetHosts
					.Where(h => h.HostSettings.NtpServers?.FirstOrDefault(ntp => !string.IsNullOrEmpty(ntp)) == null)
					.Select(h => h.Name).ToList();

				if (missingNTPServers.Count > 0)
				{
					var vr = new ConfigValidationResult
					{
						Issue = ValidationIssue.NtpServer,
						Severity = IssueSeverity.Error
					};
					validationResults.Add(vr);
					passed = false;
				}
			}

			if (string.IsNullOrWhiteSpace(StorageBackupFolder))
			{
				var vr = new ConfigValidationResult
				{
					Issue = ValidationIssue.StorageBackupFolder,
					Severity = IssueSeverity.Error
				};

				validationResults.Add(vr);
				passed = false;
			}

			// Disk space check

			GuestConfigurationSection config_guest = Configuration.GetSection<GuestConfigurationSection>();


			// A missing ISO counts as zero bytes here; its absence is reported by the guest
			// section.
			long isoSize = 0;
			if (System.IO.File.Exists(config_guest.InstallationMedia))
			{
				System.IO.FileInfo fi = new System.IO.FileInfo(config_guest.InstallationMedia);
				isoSize = fi.Length; // in Bytes
			}

			// Required disk space : DiskSize plus 1Gb, and the source ISO copy
			long requiredBytes = (DiskSize + 1) * 1024 * 1024 * 1024 + isoSize;


			// Host capacity check
			foreach (HostEntity host in Configuration.TargetHosts)
			{
				var resources = host.AvailableResources;
				// Hosts with no resource data are treated as having zero and therefore fail every
				// capacity check.
				if ((resources?.CpuCount ?? 0) < CpuCount)
				{
					ConfigValidationResult vr = new ConfigValidationResult()
					{
						Issue = ValidationIssue.InsufficientCpuCount,
						Severity = IssueSeverity.Error,
						Params = new object[] { host }
					};

					validationResults.Add(vr);
					passed = false;
				}

				// RamSize is in MB and is scaled by 1024 to compare against the host value in KB;
				// e.g. 4096 MB needs 4,194,304 KB.
				if ((resources?.RamSize ?? 0) < RamSize * 1024) // resource ram(Mb) expressed in KBs in this check
				{
					ConfigValidationResult vr = new ConfigValidationResult()
					{
						Issue = ValidationIssue.InsufficientRamSize,
						Severity = IssueSeverity.Error,
						Params = new object[] { host }
					};

					validationResults.Add(vr);
					passed = false;
				}

				var datastore = host.Storage.TargetDatastore;
				if ((datastore?.freeSpace ?? 0) < requiredBytes)
				{
					ConfigValidationResult vr = new ConfigValidationResult()
					{
						Issue = ValidationIssue.InsufficientDiskSize,
						Severity = IssueSeverity.Error,
						Params = new object[] { host }
					};

					validationResults.Add(vr);
					passed = false;
				}
			}

			results = validationResults.ToArray();
			return passed;
		}

		public static bool ValidatePassword(string password)
		{
			string message = null;

			// The message from the check is discarded; only the pass or fail result is used.
			return Validator.CheckPassword(password, out message);
		}

		#region Validation values
		public static int MinRamSize { get; set; } = 2;
		public static int MinDiskSize { get; set; } = 64; // Gb
		public static int MinCpuCount { get; set; } = 1;
		#endregion
	}
}
