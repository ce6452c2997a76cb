/*
 * Wraps a root\WMI send-target portal instance and adds no properties of its own. The second
 * constructor wraps an existing WMI object.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_SendTargetPortalClass : ManagementEntity
    {
        public MSiSCSIInitiator_SendTargetPortalClass() { }

        public MSiSCSIInitiator_SendTargetPortalClass(ManagementBaseObject managementObject)
            : base(managementObject) { }
    }
}
