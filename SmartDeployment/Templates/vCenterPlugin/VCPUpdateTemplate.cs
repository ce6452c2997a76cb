using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Actions.Installation;

namespace EvveVex.SmartDeployment.Templates.vCenterPlugin
{
    /// <summary>
    /// A server of the group and the plug-in version found on it (empty when none is).
    /// </summary>
    public class VCPServerMapping
    {
        public VCPServerMapping(string hostname, string vcpVersion)
        {
            Hostname = hostname;
            VCPVersion = vcpVersion;
        }

        public string Hostname { get; }

        public string VCPVersion { get; }
    }

    public class VCPUpdateConfiguration : VCPBaseConfiguration
    {
        /// <summary>
        /// The installer's version; read from the installer when not set.
        /// </summary>
        public Version InstallerVersion { get; set; }

        public IEnumerable<VCPServerMapping> UpdateVCPServersMapping { get; set; }
    }

    /// <summary>
    /// Updates the vCenter plug-in on the servers of a group whose plug-in is older than the installer's
    /// or could not be read.
    /// </summary>
    public class VCPUpdateTemplate : VCPBaseTemplate<VCPUpdateConfiguration>
    {
        public override string[] Meta => new[] { "vCenter plug-in update" };

        protected override string Connect(string[] hosts)
        {
            Configuration.UpdateVCPServersMapping = hosts.Select(h => new VCPServerMapping(h, InstalledVersion(h)?.ToString() ?? string.Empty)).ToArray();
            return string.Join(", ", Configuration.UpdateVCPServersMapping.Select(m => $"{m.Hostname} {m.VCPVersion}".Trim())) + ".";
        }

        protected override IEnumerable<string> Servers()
        {
            if (Configuration.InstallerVersion == null)
            {
                var result = new ProductVersionInstallAction { Installer = Configuration.InstallerPath }.Execute();
                Configuration.InstallerVersion = result.Version ?? throw new InvalidOperationException(result.FailReason);
            }
            return (Configuration.UpdateVCPServersMapping ?? new VCPServerMapping[0])
                .Where(m => !Version.TryParse(m.VCPVersion, out var version) || version < Configuration.InstallerVersion)
                .Select(m => m.Hostname);
        }
    }
}
