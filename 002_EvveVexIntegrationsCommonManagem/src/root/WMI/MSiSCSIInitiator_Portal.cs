using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    /// <summary>
    /// Address and port of an iSCSI portal, read from an embedded or standalone object.
    /// </summary>
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_Portal : ManagementEntity
    {
        public MSiSCSIInitiator_Portal() { }

        /// <summary>
        /// Used by the session, login and portal-group wrappers to wrap embedded portal objects.
        /// </summary>
        public MSiSCSIInitiator_Portal(ManagementBaseObject managementObject)
            : base(managementObject) { }

        /// <summary>
        /// Target hostname or IP address.
        /// </summary>
        public string Address => (string) DataItem["Address"];

        /// <summary>
        /// Target port number.
        /// </summary>
        public int Port => (ushort) DataItem["Port"];
    }
}
