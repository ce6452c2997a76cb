/*
 * Exposes the iSCSI initiator node name, read as a string from a root\WMI method-class instance.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSiSCSIInitiator_MethodClass : ManagementEntity
    {
        /// <summary>
        /// iSCSI Initiator node name.
        /// </summary>
        public string iSCSINodeName => (string) DataItem["iSCSINodeName"];
    }
}
