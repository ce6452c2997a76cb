/*
 * Gathers the input checks that every storage-provider configuration shares, where T is the
 * concrete configuration type itself. Validate first yields what the ConfigurationChecks helpers
 * report for the license, the vCenter connection, the storage-server connection and the installer.
 * It then adds its own results for a missing vCenter credential and for the provider password.
 */
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.VasaProvider
{
    /// <summary>
    /// What the storage-provider templates share: vCenter, a storage server of the group, the
    /// provider's installer and the password of its account.
    /// </summary>
    public abstract class VasaProviderBaseConfiguration<T> : CloneableConfiguration<T>, IWithValidation
        where T : VasaProviderBaseConfiguration<T>, new()
    {
        public bool EulaAccepted { get; set; }

        public StorableConnectionData NodeConnection { get; set; }

        public StorableConnectionData VimConnection { get; set; }

        public string RalnezoVasaPassword { get; set; }

        public string InstallerPath { get; set; }

        /// <summary>
        /// RalnezoVasaPassword is checked as given (it exists); RalnezoVasaPasswordCreate as a new one.
        /// </summary>
        public IEnumerable<ValidationResult> Validate()
        {
            // As an iterator, Validate runs none of these checks until its result is enumerated,
            // and it runs all of them again on each enumeration.
            foreach (var result in ConfigurationChecks.Eula(EulaAccepted)
                .Concat(ConfigurationChecks.Connection(VimConnection, "VimHost", "VimUserName", "vCenter"))
                .Concat(ConfigurationChecks.Connection(NodeConnection, "NodeHost", "NodeUserName", "storage server"))
                .Concat(ConfigurationChecks.Installer(InstallerPath)))
            {
                yield return result;
            }
            // The null-conditional also reports this when VimConnection itself is null, alongside
            // whatever Connection yields for it.
            if (VimConnection?.Credential == null)
            {
                yield return new ValidationResult("VimUserName", "Enter the vCenter user name.");
            }
            if (string.IsNullOrEmpty(RalnezoVasaPassword))
            {
                yield return new ValidationResult("RalnezoVasaPassword", "Enter the storage provider's password.");
            }
            // Not skipped after the empty-password result, so anything CheckPassword reports for
            // an empty value is added too, under another field name.
            if (!Validator.CheckPassword(RalnezoVasaPassword, out var message))
            {
                yield return new ValidationResult("RalnezoVasaPasswordCreate", message);
            }
        }
    }
}
