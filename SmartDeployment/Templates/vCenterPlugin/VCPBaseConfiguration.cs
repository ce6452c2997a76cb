using System.Collections.Generic;
using System.IO;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;

namespace EvveVex.SmartDeployment.Templates.vCenterPlugin
{
    /// <summary>
    /// What the vCenter plug-in's install and update share: the storage server the group is reached
    /// through and the plug-in's installer.
    /// </summary>
    public abstract class VCPBaseConfiguration : ConfigurationBase, IWithValidation
    {
        public bool EulaAccepted { get; set; }

        public StorableConnectionData NodeConnection { get; set; }

        public string InstallerPath { get; set; }

        public IEnumerable<ValidationResult> Validate()
        {
            if (!EulaAccepted)
            {
                yield return new ValidationResult("Eula", "Accept the license agreement.");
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
        }
    }
}
