using System.Linq;
using System.Collections.Generic;

using Vim25Api;

using EvveVex.SmartDeployment.Templates.Helpers;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// Placeholder model for storage configuration section to store <see cref="DeploymentConfiguration"/>.
	/// </summary>
	/// <see cref="IConfigurationSection"/>
	public class StorageConfigurationSection : ConfigurationSection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public StorageConfigurationSection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration">Configuration instance.</param>
		public StorageConfigurationSection(DeploymentConfiguration configuration)
			: base(configuration)
		{
		}

		/// <summary>
		/// Return <see cref="HostStorage"/> for All hosts.
		/// </summary>
		public HostStorage[] Hosts => Configuration.Inventory?.Select(h => h.Storage).ToArray() ?? new HostStorage[0];

		/// <summary>
		/// Minimum vSphere API version required by VDW.
		/// Target hosts that are not on this version (or greater) fail validation
		/// </summary>
		public System.Version MinvSphereApiVersion { get; set; }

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
			VmConfigurationSection config_vm = Configuration.GetSection<VmConfigurationSection>();

			// Host deployment target
			var targetHosts = Configuration.Inventory?.Where(h => h.IsDeploymentTarget).ToArray();

			// A missing inventory and an inventory with no deployment targets are reported as the
			// same single error, and the per-host checks are skipped.
			if (targetHosts == null || targetHosts.Length == 0)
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
				foreach (HostEntity h in targetHosts)
				{
					// Each failing check adds its own result with the host as its parameter, so
					// one host can produce several errors.
					if (h.Storage.TargetDatastore == null)  // Target Datastore is null for this host
					{
						ConfigValidationResult validationResult = new ConfigValidationResult
						{
							Issue = ValidationIssue.TargetDatastore,
							Severity = IssueSeverity.Error,
							Params = new object[] { h }
						};

						validationResults.Add(validationResult);
						passed = false;
					}

					// Disks are only required when a pool is to be built automatically from local
					// disks; this setting is read from the VM section, not this one.
					if (config_vm.AutoCreatePool && (h.Storage.AvailableDisks == null || !h.Storage.AvailableDisks.Any()))
					{
						ConfigValidationResult validationResult = new ConfigValidationResult
						{
							Issue = ValidationIssue.AvailableDisks,
							Severity = IssueSeverity.Error,
							Params = new object[] { h }
						};

						validationResults.Add(validationResult);
						passed = false;
					}

					// Host api version less than the minimum compatible value
					if (h.ApiVersion < MinvSphereApiVersion)
					{
						var validationResult = new ConfigValidationResult
						{
							Issue = ValidationIssue.ApiVersion,
							Severity = IssueSeverity.Error,
							Params = new object[] { h }
						};

						validationResults.Add(validationResult);
						passed = false;
					}
				}

				// Only a warning: some inventory hosts are not targets, which is allowed but worth
				// flagging.
				if (targetHosts.Length != Configuration.Inventory.Length)
				{
					ConfigValidationResult validationResult = new ConfigValidationResult
					{
						Issue = ValidationIssue.TargetHostsCount,
						Severity = IssueSeverity.Warning
					};

					validationResults.Add(validationResult);
				}
			}

			results = validationResults.ToArray();
			return passed;
		}
	}
}
