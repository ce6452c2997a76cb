using System;
using System.ComponentModel;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Telemetry.Common;
using System.Runtime.CompilerServices;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Facilitates generic business objects.
    /// </summary>
    /// <remarks>
    /// Provides notification events.
    /// </remarks>
    public abstract class SectionViewModel : INotifyPropertyChanged
    {
        private string _displayName;
        private ConfigParameterViewModel[] _parameters;
        private ConfigValidationResultViewModel[] _validationResults;

        /// <summary>
        /// Validates the section's configuration.
        /// </summary>
        public abstract bool Validate();

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Display name of the section.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set
            {
                // Reference comparison for arrays and ordinal value comparison for strings;
                // assigning an equal value raises no PropertyChanged, so bindings only refresh on
                // a real change.
                if (_displayName != value)
                {
                    _displayName = value;
                    OnPropertyChanged(nameof(DisplayName));
                }
            }
        }

        /// <summary>
        /// Summarized configuration parameters.
        /// </summary>
        public ConfigParameterViewModel[] Parameters
        {
            get => _parameters;
            set
            {
                // Compared by reference, so assigning a new array with the same contents still
                // notifies; mutating the current array in place does not.
                if (_parameters != value)
                {
                    _parameters = value;
                    OnPropertyChanged(nameof(Parameters));
                }
            }
        }

        /// <summary>
        /// Summarized parameters to be passed to telemetry API.
        /// </summary>
        public virtual TmyEventParam[] TmyEventParams => Parameters.ConvertAll(p => new TmyEventParam
        {
            Name = p.DisplayName,
            Value = p.Value,
        });

        /// <summary>
        /// Plain auto-property with no change notification, so a view bound to it is not told when
        /// it is set.
        /// </summary>
        public string FocusedElement { get; set; }

        /// <summary>
        /// Summarized configuration validation results.
        /// </summary>
        public ConfigValidationResultViewModel[] ValidationResults
        {
            get => _validationResults;
            set
            {
                if (_validationResults != value)
                {
                    _validationResults = value;
                    OnPropertyChanged(nameof(ValidationResults));
                }
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate through the null-conditional avoids a race with a handler
            // unsubscribing between the check and the call.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Facilitates generic business objects.
    /// </summary>
    /// <typeparam name="T">Business object type.</typeparam>
    /// <remarks>
    /// Provides notification events.
    /// </remarks>
    public abstract class SectionViewModel<T> : SectionViewModel
        where T : ConfigurationSection
    {
        /// <summary>
        /// Never null once the constructor returns, so derived classes can dereference it without
        /// checks.
        /// </summary>
        protected readonly T Config;

        protected SectionViewModel(T config)
        {
            // Derived constructors may use Config before returning, as StorageSectionViewModel
            // does in Initialize, so a null section is rejected here first.
            if (config == null)
                throw new ArgumentNullException(nameof(config));

            Config = config;
        }
    }
}
