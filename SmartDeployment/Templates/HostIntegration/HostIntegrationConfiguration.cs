/*
 * Holds the choices for deploying the host integration kit and checks them. Validate yields its
 * issues one at a time, each under its own tag: first the shared licence and installer checks,
 * then checks on the hosts, the server groups and each host's components. GetSkipServerGroup reads
 * the SkipServerGroups pairs for one host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.HostIntegration
{
    /// <summary>
    /// The hosts that get the host integration kit, and the server groups (each reached through
    /// one of its servers) they register with, but for the pairs in SkipServerGroups.
    /// </summary>
    public class HostIntegrationConfiguration : ConfigurationBase, IWithValidation
    {
        public bool EulaAccepted { get; set; }

        public string InstallerPath { get; set; }

        public List<StorableHostIntegrationData> Hosts { get; } = new List<StorableHostIntegrationData>();

        public List<StorableRegistrationData> ServerGroups { get; } = new List<StorableRegistrationData>();

        public List<StorableHostServerGroupData> SkipServerGroups { get; } = new List<StorableHostServerGroupData>();

        /// <summary>
        /// Whether the hosts register with server groups.
        /// </summary>
        public bool Registration { get; set; }

        /// <summary>
        /// The server groups the host does not register with.
        /// </summary>
        public IEnumerable<string> GetSkipServerGroup(string host)
        {
            // Host names match ignoring case, so "HV1" also finds pairs entered as "hv1". The
            // result is evaluated lazily, and an empty sequence means the host registers with
            // every group.
            return SkipServerGroups.Where(s => string.Equals(s.Host, host, StringComparison.OrdinalIgnoreCase)).Select(s => s.ServerGroup);
        }

        /// <summary>
        /// This is an iterator, so no check runs until the caller enumerates the result. Several
        /// issues can be returned at once.
        /// </summary>
        public IEnumerable<ValidationResult> Validate()
        {
            foreach (var result in ConfigurationChecks.Eula(EulaAccepted).Concat(ConfigurationChecks.Installer(InstallerPath)))
                yield return result;
            // An empty list and a blank entry both give this single result.
            if (!Hosts.Any() || Hosts.Any(h => string.IsNullOrWhiteSpace(h.Host)))
                yield return new ValidationResult("Hosts", "Enter the name of each host.");
            // Duplicates are found ignoring case, and blank names count too.
            if (Hosts.GroupBy(h => h.Host, StringComparer.OrdinalIgnoreCase).Any(g => g.Count() > 1))
                yield return new ValidationResult("HostsUnique", "A host is listed twice.");
            // Server groups must be given only when Registration is set. The uniqueness check
            // below runs either way.
            if (Registration && (!ServerGroups.Any() || ServerGroups.Any(g => string.IsNullOrWhiteSpace(g.Host))))
                yield return new ValidationResult("ServerGroups", "Enter a server of each server group.");
            if (ServerGroups.GroupBy(g => g.Host, StringComparer.OrdinalIgnoreCase).Any(g => g.Count() > 1))
                yield return new ValidationResult("ServerGroupsUnique", "A server group is listed twice.");
            // Each host with neither component chosen gets its own result, tagged by that entry's
            // hash code.
            foreach (var host in Hosts.Where(h => !h.InstallMpio && !h.InstallProvider))
                yield return new ValidationResult($"{host.GetHashCode()}.Component", $"Choose the multipath I/O, the VSS hardware provider or both for {host.Host}.");
        }
    }
}
