namespace vSphereVirtualSANWizard
{
    using System.Collections.Generic;
    using Vim25Api;

    /// <summary>
    /// Represents a collection of storage-related information for host entity.
    /// </summary>
    public class HostStorage
    {
        /// <summary>
        /// With this constructor the get-only lists stay null and Parent is unset.
        /// </summary>
        public HostStorage()
        {

        }

        public HostStorage(HostEntity host)
        {
            this.Parent = host;

            this.Datastores = new List<VmfsDatastoreInfo>();
            this.AvailableDisks = new List<HostScsiDisk>();
        }

        /// <summary>
        /// Back-reference to the owning host; it is not marked XmlIgnore here.
        /// </summary>
        public HostEntity Parent { get; }

        /// <summary>
        /// Datastores available for virtual machine on the target host.
        /// </summary>
        public List<VmfsDatastoreInfo> Datastores { get; }

        /// <summary>
        /// All available disks on the target host.
        /// </summary>
        public List<HostScsiDisk> AvailableDisks { get; }

        /// <summary>
        /// Target vm datastore.
        /// </summary>
        public VmfsDatastoreInfo TargetDatastore { get; set; }
    }
}
