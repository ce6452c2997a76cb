using EvveVex.Integrations.Common.Core;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    /// <summary>
    /// Wraps a Fibre Channel adapter's HBA attributes; NodeName formats the raw node WWN bytes with
    /// dashes between them.
    /// </summary>
    [ManagementType(Namespace = "root\\WMI")]
    public class MSFC_FCAdapterHBAAttributes : ManagementEntity
    {
        /// <summary>
        /// Node World-Wide Name.
        /// </summary>
        public byte[] NodeWWN => (byte[]) DataItem["NodeWWN"];


        /// <summary>
        /// Node WWN formatted with dashes.
        /// </summary>
        public string NodeName => WorldWideName.FormatName(NodeWWN, "-");
    }
}
