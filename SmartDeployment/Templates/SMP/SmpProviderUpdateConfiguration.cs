/*
 * Holds the installer, the license acceptance and the provider nodes to update, and yields a
 * validation result for each rule they break. The shared EULA and installer checks come first,
 * then the provider list checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.SMP
{
    /// <summary>
    /// The storage management provider nodes to update, and the installer.
    /// </summary>
    public class SmpProviderUpdateConfiguration : ConfigurationBase, IWithValidation
    {
        public bool EulaAccepted { get; set; }

        public string InstallerPath { get; set; }

        /// <summary>
        /// Get-only, so callers fill this list in place.
        /// </summary>
        public List<StorableSmpProviderData> Providers { get; } = new List<StorableSmpProviderData>();

        public IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in ConfigurationChecks.Eula(EulaAccepted).Concat(ConfigurationChecks.Installer(InstallerPath)))
                yield return result;
            if (!Providers.Any())
                yield return new ValidationResult("Providers", "Enter the provider nodes.");
            // Names are compared without regard to case, so "Node1" and "node1" count as one node
            // listed twice.
            if (Providers.GroupBy(p => p.Host, StringComparer.OrdinalIgnoreCase).Any(g => g.Count() > 1))
                yield return new ValidationResult("ProvidersUnique", "A provider node is listed twice.");
            if (Providers.Any(p => string.IsNullOrWhiteSpace(p.Host)))
                yield return new ValidationResult("ProvidersHost", "Enter the name of each provider node.");
            // A provider without a credential passes; only a given credential with a blank user
            // name is reported.
            if (Providers.Any(p => p.Credential != null && string.IsNullOrWhiteSpace(p.Credential.UserName)))
                yield return new ValidationResult("ProvidersUserName", "Enter the user name for each provider node.");
        }
    }
}
