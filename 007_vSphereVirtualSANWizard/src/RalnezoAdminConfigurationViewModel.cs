/*
 * Wraps an IRalnezoAdminConfiguration for the configuration screen. Password and the skip flags
 * read and write straight through to the configuration, while RepeatePassword is kept here for
 * confirmation. Validate returns the configuration's own errors plus a mismatch error when
 * confirmation is required, the step is not skipped and the two passwords differ.
 */
using System;
using System.Collections.Generic;

using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Templates.Config;

namespace vSphereVirtualSANWizard
{
    public class RalnezoAdminConfigurationViewModel : IWithValidation
    {
        private readonly IRalnezoAdminConfiguration _configuration;

        public RalnezoAdminConfigurationViewModel(IRalnezoAdminConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("configuration");
            }
            this.RequiresConfirmation = true;

            this._configuration = configuration;
            // The confirmation field starts equal to the stored password, so an existing password
            // passes the mismatch check until either field is edited.
            this.RepeatePassword = this._configuration.RalnezoAdminPassword;
        }

        public string Password
        {
            get
            {
                return this._configuration.RalnezoAdminPassword;
            }
            set
            {
                this._configuration.RalnezoAdminPassword = value;
            }
        }

        public string RepeatePassword { get; set; }

        public bool SkipRalnezoAdminConfiguration
        {
            get
            {
                return this._configuration.SkipRalnezoAdminConfiguration;
            }
            set
            {
                this._configuration.SkipRalnezoAdminConfiguration = value;
            }
        }

        public bool CanSkipRalnezoAdminConfiguration
        {
            get
            {
                return this._configuration.CanSkipRalnezoAdminConfiguration;
            }
            set
            {
                this._configuration.CanSkipRalnezoAdminConfiguration = value;
            }
        }

        /// <summary>
        /// Set to true in the constructor with a private setter, so the mismatch check below runs.
        /// </summary>
        public bool RequiresConfirmation { get; private set; }

        public IEnumerable<ValidationResult> Validate()
        {
            var errors = new List<ValidationResult>(this._configuration.Validate());
            if (this.RequiresConfirmation)
            {
                // The mismatch error is reported under the RalnezoAdminPassword name; two null
                // passwords count as equal.
                if (!this.SkipRalnezoAdminConfiguration && this.Password != this.RepeatePassword)
                {
                    errors.Add(new ValidationResult("RalnezoAdminPassword", "Passwords do not match"));
                }
            }
            return errors;
        }
    }
}
