/*
 * Reads the raw node and port world-wide-name byte arrays from an embedded HBA port attributes
 * object. The parent wrapper builds it through the ManagementBaseObject constructor.
 */
using EvveVex.Integrations.Common.Core;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSFC_HBAPortAttributesResults : ManagementEntity
    {
        public MSFC_HBAPortAttributesResults() { }

        public MSFC_HBAPortAttributesResults(ManagementBaseObject managementObject)
            : base(managementObject) { }

        public byte[] NodeWWN => (byte[]) DataItem["NodeWWN"];

        public byte[] PortWWN => (byte[]) DataItem["PortWWN"];
    }
}
