using System.Collections.Generic;
using System.Linq;

namespace EvveVex.SmartDeployment.Templates.vCenterPlugin
{
    public class VCPConfiguration : VCPBaseConfiguration
    {
        /// <summary>
        /// The servers the plug-in is installed on; when not set, StorageArray sets every server.
        /// </summary>
        public string[] InstallVCPServers { get; set; }

        /// <summary>
        /// The group's servers found with the plug-in.
        /// </summary>
        public IEnumerable<string> AlreadyInstalledVCPServers { get; internal set; } = new string[0];
    }

    /// <summary>
    /// Installs the vCenter plug-in on the chosen servers of a group.
    /// </summary>
    public class VCPTemplate : VCPBaseTemplate<VCPConfiguration>
    {
        public override string[] Meta => new[] { "vCenter plug-in installation" };

        protected override string Connect(string[] hosts)
        {
            Configuration.InstallVCPServers = Configuration.InstallVCPServers ?? hosts;
            Configuration.AlreadyInstalledVCPServers = hosts.Where(h => InstalledVersion(h) != null).ToArray();
            return $"Servers: {string.Join(", ", hosts)}; with the plug-in: {string.Join(", ", Configuration.AlreadyInstalledVCPServers)}.";
        }

        protected override IEnumerable<string> Servers()
        {
            return Configuration.InstallVCPServers ?? new string[0];
        }
    }
}
