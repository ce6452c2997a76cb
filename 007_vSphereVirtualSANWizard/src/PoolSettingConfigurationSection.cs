using System.Linq;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// Placeholder model for pool-settings configuration section to store <see cref="DeploymentConfiguration"/>.
	/// </summary>
	/// <see cref="EvveVex.SmartDeployment.Configuration.IConfigurationSection"/>
	public class PoolSettingConfigurationSection : ConfigurationSection
	{
		/// <summary>
		/// maximum disk tier
		/// </summary>
		public const int defaultMaxTier = 1;

		/// <summary>
		/// default sau size
		/// </summary>
		public const string defaultSauSize = "128";

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PoolSettingConfigurationSection()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration">Configuration instance.</param>
		public PoolSettingConfigurationSection(DeploymentConfiguration configuration)
			: base(configuration)
		{
		}

		/// <summary>
		/// Return Host with type HostPoolExpertConfig.
		/// </summary>
		public HostPoolExpertConfig[] Hosts
		{
			// One entry per inventory host in inventory order; an empty array rather than null
			// when there is no inventory, so callers can enumerate without a null check.
			get
			{
				// Entries are whatever PoolExpertConfig each host holds, so an element can be null
				// even when the array is not.
				return Configuration
					.Inventory?
					.Select(h => h.PoolExpertConfig)
					.ToArray() ?? new HostPoolExpertConfig[0];
			}
		}

		/// <summary>
		/// Gets or sets the storage settings of the hosts in this deployment.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, HostStorageSettings> HostStorageSettings { get; set; }

		/// <summary>
		/// Validate the section data.
		/// </summary>
		/// <param name="results">The issues found by the validation method.</param>
		/// <returns>
		/// True if validation is passed (Warnings are allowed); otherwise false.
		/// </returns>
		public override bool Validate(out ConfigValidationResult[] results)
		{
			// No pool checks are made yet: validation always passes with an empty result list.
			bool passed = true;
			System.Collections.Generic.List<ConfigValidationResult> validationResults = new System.Collections.Generic.List<ConfigValidationResult>();

			results = validationResults.ToArray();
			return passed;
		}
	}

}
