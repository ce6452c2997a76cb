using System.Collections.Generic;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;

namespace EvveVex.SmartDeployment.Templates.SMP
{
    /// <summary>
    /// A storage management provider's node and the storage array (a server group, reached
    /// through one of its servers) registered with it; Skip leaves the array out.
    /// </summary>
    public class SmpStorageArrayConfiguration : ConfigurationBase, IWithValidation
    {
        public StorableConnectionData NodeConnection { get; set; }

        public StorableConnectionData StorageArrayConnection { get; set; }

        public bool Skip { get; set; }

        public virtual IEnumerable<ValidationResult> Validate()
        {
            if (string.IsNullOrWhiteSpace(NodeConnection?.Host))
                yield return new ValidationResult("NodeHost", "Enter the name of the provider's node.");
            if (string.IsNullOrWhiteSpace(NodeConnection?.Credential?.UserName))
                yield return new ValidationResult("NodeUserName", "Enter the user name for the provider's node.");
            if (!Skip && string.IsNullOrWhiteSpace(StorageArrayConnection?.Host))
                yield return new ValidationResult("StorageArrayHost", "Enter a server of the storage array.");
            if (!Skip && string.IsNullOrWhiteSpace(StorageArrayConnection?.Credential?.UserName))
                yield return new ValidationResult("StorageArrayUserName", "Enter the user name for the storage array.");
        }
    }

    /// <summary>
    /// The installation of a storage management provider on its node, with the shared folder it
    /// uses and a first storage array.
    /// </summary>
    public class SmpProviderConfiguration : SmpStorageArrayConfiguration
    {
        public bool EulaAccepted { get; set; }

        public string SharedFolder { get; set; }

        public string InstallerPath { get; set; }

        public override IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in base.Validate())
                yield return result;
            if (!EulaAccepted)
                yield return new ValidationResult("Eula", "Accept the license agreement.");
            if (string.IsNullOrWhiteSpace(InstallerPath) || !System.IO.File.Exists(InstallerPath))
                yield return new ValidationResult("InstallerPath", $"The installer '{InstallerPath}' does not exist.");
        }
    }
}
