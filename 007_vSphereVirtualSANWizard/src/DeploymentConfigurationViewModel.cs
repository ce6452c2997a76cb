/*
 * Builds one view model per configuration section and rolls their validation up for the whole
 * deployment. The constructor takes the configuration and pairs each section type with its view
 * model type through a fixed table. Validate and GetValidationErrorsAsText then go over the
 * resulting Sections array in configuration order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace vSphereVirtualSANWizard
{
    public class DeploymentConfigurationViewModel : INotifyPropertyChanged
    {
        private readonly DeploymentConfiguration _config;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each pair maps a section's exact runtime type to the view model built for it. A subclass
        /// of a listed section type finds no entry, and two pairs with the same section type would
        /// make SingleOrDefault throw.
        /// </summary>
        private readonly Tuple<Type, Type>[] _viewMap = new[]
        {
            Tuple.Create(typeof(VmConfigurationSection), typeof(VmSectionViewModel)),
            Tuple.Create(typeof(StorageConfigurationSection), typeof(StorageSectionViewModel)),
            Tuple.Create(typeof(NetConfigurationSection), typeof(NetSectionViewModel)),
            Tuple.Create(typeof(PoolSettingConfigurationSection), typeof(PoolSettingLayoutViewModel))
        };

        public DeploymentConfigurationViewModel(DeploymentConfiguration config)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            _config = config;

            Initialize();
        }

        public SectionViewModel[] Sections { get; private set; }

        /// <summary>
        /// Sections whose type has no entry in the map are skipped, so Sections can be shorter than
        /// the configuration's list. Each mapped view model type needs a constructor that accepts
        /// the section instance.
        /// </summary>
        private void Initialize()
        {
            var models = new List<SectionViewModel>();
            foreach (ConfigurationSection section in _config.Sections)
            {
                Type modelType = _viewMap.SingleOrDefault(t => t.Item1 == section.GetType())?.Item2;
                if (modelType != null)
                {
                    SectionViewModel model = (SectionViewModel)Activator.CreateInstance(modelType, section);
                    models.Add(model);
                }
            }

            Sections = models.ToArray();
        }

        /// <summary>
        /// Reads each section's current ValidationResults without re-validating, keeping only Error
        /// severity. Each line reads "[DisplayName] message" followed by CRLF, and the result is
        /// empty when there are no errors.
        /// </summary>
        public string GetValidationErrorsAsText()
        {
            var validationInfo = "";

            foreach(var sec in Sections)
                sec.ValidationResults.Where(s => s.Severity == IssueSeverity.Error).ToList().ForEach(s => validationInfo += "[" + sec.DisplayName + "] " + s.Message + "\r\n");

            return validationInfo;
        }

        public bool Validate()
        {
            var result = true;

            // Every section is validated even after one fails, so each section's results are
            // refreshed for the error text.
            foreach (SectionViewModel section in Sections)
            {
                if (!section.Validate())
                {
                    result = false;
                }
            }

            return result;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
