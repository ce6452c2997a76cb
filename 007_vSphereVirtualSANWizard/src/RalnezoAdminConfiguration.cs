using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Templates.Config;

namespace vSphereVirtualSANWizard
{
    public class RalnezoAdminConfiguration : IRalnezoAdminConfiguration
    {
        public string RalnezoAdminPassword { get; set; }

        public bool SkipRalnezoAdminConfiguration { get; set; }

        public bool CanSkipRalnezoAdminConfiguration { get; set; }

        /// <summary>
        /// A password is required unless the configuration is skipped, which only counts when
        /// skipping is allowed.
        /// </summary>
        public IEnumerable<ValidationResult> Validate()
        {
            if ((!SkipRalnezoAdminConfiguration || !CanSkipRalnezoAdminConfiguration) && string.IsNullOrEmpty(RalnezoAdminPassword))
            {
                yield return new ValidationResult(nameof(RalnezoAdminPassword), Properties.Resources.RalnezoAdminEmptyPassword);
            }
        }
    }
}
