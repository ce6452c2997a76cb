/*
 * Wraps an embedded iSCSI portal group and exposes its Portals array as portal wrappers.
 */
using System.Linq;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_PortalGroup : ManagementEntity
    {
        private MSiSCSIInitiator_Portal[] _portals;

        public MSiSCSIInitiator_PortalGroup() { }

        public MSiSCSIInitiator_PortalGroup(ManagementBaseObject managementObject)
            : base(managementObject) { }

        /// <summary>
        /// Each embedded object is mapped to a portal wrapper on first read and the array is
        /// cached, so repeated reads return the same wrappers.
        /// </summary>
        public MSiSCSIInitiator_Portal[] Portals => _portals ?? (_portals = ((ManagementBaseObject[]) DataItem["Portals"]).Select(g => new MSiSCSIInitiator_Portal(g)).ToArray());
    }
}
