using System.Collections.Generic;
using System.IO;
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
            if (!EulaAccepted)
            {
                yield return new ValidationResult("Eula", "Accept the license agreement.");
            }
            if (string.IsNullOrWhiteSpace(VimConnection?.Host))
            {
                yield return new ValidationResult("VimHost", "Enter the vCenter to connect to.");
            }
            if (string.IsNullOrWhiteSpace(VimConnection?.Credential?.UserName))
            {
                yield return new ValidationResult("VimUserName", "Enter the vCenter user name.");
            }
            if (string.IsNullOrWhiteSpace(NodeConnection?.Host))
            {
                yield return new ValidationResult("NodeHost", "Enter the storage server to connect to.");
            }
            if (NodeConnection?.Credential != null && string.IsNullOrWhiteSpace(NodeConnection.Credential.UserName))
            {
                yield return new ValidationResult("NodeUserName", "Enter the user name.");
            }
            if (string.IsNullOrWhiteSpace(InstallerPath) || !File.Exists(InstallerPath))
            {
                yield return new ValidationResult("InstallerPath", $"The installer '{InstallerPath}' does not exist.");
            }
            if (string.IsNullOrEmpty(RalnezoVasaPassword))
            {
                yield return new ValidationResult("RalnezoVasaPassword", "Enter the storage provider's password.");
            }
            if (!Validator.CheckPassword(RalnezoVasaPassword, out var message))
            {
                yield return new ValidationResult("RalnezoVasaPasswordCreate", message);
            }
        }
    }
}
