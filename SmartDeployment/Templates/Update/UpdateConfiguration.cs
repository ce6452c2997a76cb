using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.Update
{
    /// <summary>
    /// What an update of a server group needs: the server to reach the group through, the installer,
    /// the order of the servers, the waits after each reboot and the additional services.
    /// </summary>
    public class UpdateConfiguration : ConfigurationBase, IWithValidation, IProductSpecificConfiguration, IRalnezoAdminConfiguration
    {
        public bool EulaAccepted { get; set; }

        public string ProductType { get; set; }

        public bool IgnoreProductType { get; set; }

        public StorableConnectionData InitialServer { get; set; }

        public string InstallerPath { get; set; }

        public string RalnezoAdminPassword { get; set; }

        public bool SkipRalnezoAdminConfiguration { get; set; }

        public bool CanSkipRalnezoAdminConfiguration { get; set; } = true;

        /// <summary>
        /// Seconds a rebooted server's storage service has to answer again.
        /// </summary>
        public int WaitHostsDelay { get; set; }

        /// <summary>
        /// Seconds the group's virtual disks have to come online again after a server's reboot.
        /// </summary>
        public int WaitVirtualDisksDelay { get; set; }

        /// <summary>
        /// The group's servers, in the order they are updated.
        /// </summary>
        public List<StorableServerData> Servers { get; } = new List<StorableServerData>();

        /// <summary>
        /// The server whose update step runs or ran last.
        /// </summary>
        public StorableServerData CurrentServer { get; internal set; }

        public string ServerGroupAlias { get; internal set; }

        /// <summary>
        /// Whether each updated server gets the telemetry log (source) at the destination path.
        /// </summary>
        public bool UploadTmyData { get; set; }

        public string TmyDataSourceFilePath { get; set; }

        public string TmyDataDestinationFilePath { get; set; }

        /// <summary>
        /// The vCenter plug-in's installer; a server with an older plug-in gets it after its update.
        /// </summary>
        public string VCPInstallerPath { get; set; }

        public Version VCPInstallerVersion { get; set; }

        public IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in ConfigurationChecks.Connection(InitialServer, "InitialServerHost", "InitialServerUserName", "server")
                .Concat(ConfigurationChecks.Installer(InstallerPath))
                .Concat(ConfigurationChecks.Eula(EulaAccepted)))
            {
                yield return result;
            }
            if (SkipRalnezoAdminConfiguration && !CanSkipRalnezoAdminConfiguration)
            {
                yield return new ValidationResult("SkipRalnezoAdminConfiguration", "The RalnezoAdmin account must be configured.");
            }
            if (!SkipRalnezoAdminConfiguration && !Validator.CheckPassword(RalnezoAdminPassword, out var message))
            {
                yield return new ValidationResult("RalnezoAdminPassword", message);
            }
        }
    }
}
