using EvveVex.SmartDeployment.Telemetry.Common;
using System;
using System.Xml.Serialization;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Base class for the configuration sections.
    /// </summary>
    public abstract class ConfigurationSection
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ConfigurationSection()
        {
        }

        /// <summary>
        /// Sets the parent deployment configuration object.
        /// </summary>
        /// <param name="configuration">Deployment configuration.</param>
        protected ConfigurationSection(DeploymentConfiguration configuration)
        {
            // Sections built with this constructor always have a parent; the parameterless one
            // leaves Configuration null, so code using it must allow for that.
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            Configuration = configuration;
        }

        /// <summary>
        /// Parent deployment configuration object.
        /// </summary>
        [XmlIgnore]
        public DeploymentConfiguration Configuration { get; set; }

        /// <summary>
        /// Performs validation on the configuration data.
        /// </summary>
        /// <param name="results">Validation messages.</param>
        /// <returns>True if no validation errors are reported.</returns>
        public abstract bool Validate(out ConfigValidationResult[] results);

        /// <summary>
        /// Collects this section's instance properties for telemetry through
        /// TelemetryIgnoreAttribute, so any property added to a derived section is reported unless
        /// that attribute rules it out.
        /// </summary>
        internal TmyEventParam[] GetVmParamsForTmy()
        {
            return TelemetryIgnoreAttribute.GetInstanceProperties(this);
        }
    }
}
