/*
 * Holds the editable guest settings, installation media path and license key, for one
 * configuration section, and keeps them apart from the stored section until Apply copies them
 * back. The constructor loads values from the section, validates them and builds the parameter
 * summary. Discard reloads the stored values and revalidates. The summary is always built from the
 * stored section, not from pending edits.
 */
using System.IO;
using System.Collections.Generic;

using EvveVex.SmartDeployment.Common;

namespace vSphereVirtualSANWizard
{
	public class GuestSectionViewModel:SectionViewModel<GuestConfigurationSection>
	{
		#region Data members

		private string _installationMedia;
		private string _licenseKey;

		#endregion // Data members

		#region GuestSectionViewModel Constructor

		public GuestSectionViewModel(GuestConfigurationSection config):
			base(config)
		{
			Initialize();
		}

		#endregion // GuestSectionViewModel Constructor

		#region Public Properties

		public string InstallationMedia
		{
			get
			{
				return _installationMedia;
			}
			set
			{
				if (_installationMedia != value)
				{
					_installationMedia = value;
					OnPropertyChanged("InstallationMedia");
				}
			}
		}

		public string LicenseKey
		{
			get
			{
				return _licenseKey;
			}
			set
			{
				if (_licenseKey != value)
				{
					_licenseKey = value;
					OnPropertyChanged("LicenseKey");
				}
			}
		}

		#endregion // Public Properties

		#region Public Methods

		/// <summary>
		/// Copies pending edits into the section without validating them, then rebuilds the summary
		/// so it shows the values just saved.
		/// </summary>
		public void Apply()
		{
			Config.InstallationMedia = InstallationMedia;
			Config.LicenseKey = LicenseKey;
			SetParameters();
		}

		/// <summary>
		/// Going through the property setters raises change notifications, so bound views refresh
		/// to the stored values.
		/// </summary>
		public void Discard()
		{
			SetValues();
			Validate();
		}

		#endregion // Public Methods

		#region IValidatable Interface

		/// <summary>
		/// Only missing media fails validation; a blank license key adds a warning but still
		/// returns true. File.Exists is false for null or empty paths, so unset media counts as not
		/// found. The results array is replaced on each call.
		/// </summary>
		public override bool Validate()
		{
			bool validationPassed = true;
			
			var validationResults = new List<ConfigValidationResultViewModel>();

			if (!File.Exists(InstallationMedia))
			{
				var error = new ConfigValidationResultViewModel(Properties.Resources.GuestConfigMediaNotFound,
					IssueSeverity.Error);
				
				validationResults.Add(error);
				validationPassed = false;
			}

			if (string.IsNullOrWhiteSpace(LicenseKey))
			{
				var warning = new ConfigValidationResultViewModel(Properties.Resources.GuestConfigKeyNotSet,
					IssueSeverity.Warning);

				validationResults.Add(warning);
			}

			ValidationResults = validationResults.ToArray();

			return validationPassed;
		}

		#endregion // IValidatable Interface

		#region Private Methods

		private void Initialize()
		{
			DisplayName = Properties.Resources.GuestConfigDisplayName;

			// SetValues has to run before Validate, because Validate reads the properties rather
			// than the section.
			SetValues();
			Validate();
			SetParameters();
		}

		private void SetValues()
		{
			InstallationMedia = Config.InstallationMedia;
			LicenseKey = Config.LicenseKey;
		}

		private void SetParameters()
		{
			// Blank stored values appear in the summary as the resource text for unset parameters.
			string imagePath = !string.IsNullOrWhiteSpace(Config.InstallationMedia)
				? Config.InstallationMedia
				: Properties.Resources.ConfigParamNotSet;

			string licenseKey = !string.IsNullOrWhiteSpace(Config.LicenseKey)
				? Config.LicenseKey
				: Properties.Resources.ConfigParamNotSet;

			Parameters = new ConfigParameterViewModel[]
			{
				new ConfigParameterViewModel(Properties.Resources.GuestConfigMedia, imagePath),
				new ConfigParameterViewModel(Properties.Resources.GuestConfigKey, licenseKey)
			};
		}

		#endregion // Private Methods
	}
} // namespace
