/*
 * Holds a host's datastores and available SCSI disks. The lists exist only when it is built with a
 * host; the parameterless constructor leaves them null.
 */
namespace vSphereVirtualSANWizard
{
    using System.Collections.Generic;
    using Vim25Api;

    public class HostPoolExpertConfig
    {
        public HostPoolExpertConfig()
        {

        }

        public HostPoolExpertConfig(HostEntity host)
        {
            this.Parent = host;

            this.Datastores = new List<VmfsDatastoreInfo>();
            this.AvailableDisks = new List<HostScsiDisk>();
        }

        public HostEntity Parent { get; }

        public List<HostScsiDisk> AvailableDisks { get; }

        public List<VmfsDatastoreInfo> Datastores { get; }
    }
}
