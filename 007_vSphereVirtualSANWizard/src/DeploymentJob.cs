/*
 * Carries the settings for deploying one virtual machine to a host: names, target datastore, image
 * paths, a port index and management-network host/IP pairs.
 */
namespace vSphereVirtualSANWizard
{
    using System.Collections.Generic;

    public class DeploymentJob
    {
        public string Host { get; set; }

        public string VmName { get; set; }

        public bool InstallVCP { get; set; }

        public string VmDatastoreName { get; set; }

        public string OperatingSystemImagePath { get; set; }

        public string InstallerImagePath { get; set; }

        public string UnattendImagePath { get; set; }

        public int PortIndex { get; set; }

        public string HostNameOrAddress { get; set; }

        /// <summary>
        /// Pairs are kept in insertion order; the list is null unless assigned.
        /// </summary>
        public List<KeyValuePair<string, string>> MgmtNetHostIPs { get; set; }

         public string FullPathToVm { get; set; }
    }
}
