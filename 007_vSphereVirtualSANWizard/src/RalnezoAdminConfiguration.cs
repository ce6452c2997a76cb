using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Common.Validation;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// The RalnezoAdmin password an update needs, or the choice to skip setting it.
    /// </summary>
    public interface IRalnezoAdminConfiguration : IWithValidation
    {
        string RalnezoAdminPassword { get; set; }

        bool SkipRalnezoAdminConfiguration { get; set; }

        bool CanSkipRalnezoAdminConfiguration { get; set; }
    }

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
