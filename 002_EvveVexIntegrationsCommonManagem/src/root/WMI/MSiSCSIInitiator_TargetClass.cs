/*
 * Exposes an iSCSI target's name and its portal groups, each wrapped as a portal-group object.
 */
using System.Linq;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_TargetClass : ManagementEntity
    {
        private MSiSCSIInitiator_PortalGroup[] _portalGroups;

        public string TargetName => (string) DataItem["TargetName"];

        /// <summary>
        /// The embedded group array is converted on first read and cached. Each group then lazily
        /// converts its own portals in the same way.
        /// </summary>
        public MSiSCSIInitiator_PortalGroup[] PortalGroups => _portalGroups ?? (_portalGroups = ((ManagementBaseObject[]) DataItem["PortalGroups"]).Select(g => new MSiSCSIInitiator_PortalGroup(g)).ToArray());
    }
}
