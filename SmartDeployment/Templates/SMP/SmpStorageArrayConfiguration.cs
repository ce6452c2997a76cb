using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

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
            return ConfigurationChecks.Connection(NodeConnection, "NodeHost", "NodeUserName", "provider's node")
                .Concat(Skip ? new ValidationResult[0] : ConfigurationChecks.Connection(StorageArrayConnection, "StorageArrayHost", "StorageArrayUserName", "server of the storage array"));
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
            return base.Validate().Concat(ConfigurationChecks.Eula(EulaAccepted)).Concat(ConfigurationChecks.Installer(InstallerPath));
        }
    }
}
