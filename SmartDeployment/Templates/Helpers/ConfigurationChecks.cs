using System.Collections.Generic;
using System.IO;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Templates.Config;

namespace EvveVex.SmartDeployment.Templates.Helpers
{
    /// <summary>
    /// The checks the templates' configurations share, each issue under the tag a controller lists.
    /// </summary>
    public static class ConfigurationChecks
    {
        public static IEnumerable<ValidationResult> Eula(bool accepted)
        {
            if (!accepted)
            {
                yield return new ValidationResult("Eula", "Accept the license agreement.");
            }
        }

        /// <summary>
        /// A connection needs a host; a credential given (none is the caller's own) needs a user name.
        /// </summary>
        public static IEnumerable<ValidationResult> Connection(StorableConnectionData connection, string hostTag, string userNameTag, string machine)
        {
            if (string.IsNullOrWhiteSpace(connection?.Host))
            {
                yield return new ValidationResult(hostTag, $"Enter the {machine} to connect to.");
            }
            if (connection?.Credential != null && string.IsNullOrWhiteSpace(connection.Credential.UserName))
            {
                yield return new ValidationResult(userNameTag, "Enter the user name.");
            }
        }

        public static IEnumerable<ValidationResult> Installer(string installerPath)
        {
            if (string.IsNullOrWhiteSpace(installerPath) || !File.Exists(installerPath))
            {
                yield return new ValidationResult("InstallerPath", $"The installer '{installerPath}' does not exist.");
            }
        }
    }
}
