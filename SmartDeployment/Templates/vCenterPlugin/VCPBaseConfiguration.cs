using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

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
            return ConfigurationChecks.Eula(EulaAccepted)
                .Concat(ConfigurationChecks.Connection(NodeConnection, "NodeHost", "NodeUserName", "storage server"))
                .Concat(ConfigurationChecks.Installer(InstallerPath));
        }
    }
}
