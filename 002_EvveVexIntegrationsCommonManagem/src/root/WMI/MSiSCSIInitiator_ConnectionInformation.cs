/*
 * Reads the connection id, target address and target port from an embedded iSCSI
 * connection-information object.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_ConnectionInformation : ManagementEntity
    {
        public MSiSCSIInitiator_ConnectionInformation() { }

        public MSiSCSIInitiator_ConnectionInformation(ManagementBaseObject managementObject)
            : base(managementObject) { }

        public string ConnectionId => (string) DataItem["ConnectionId"];

        public string TargetAddress => (string) DataItem["TargetAddress"];

        /// <summary>
        /// The boxed value is a ushort. Unboxing it straight to int would throw, so it is unboxed
        /// as ushort and then widened.
        /// </summary>
        public int TargetPort => (ushort) DataItem["TargetPort"];
    }
}
