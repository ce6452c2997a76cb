using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2")]
    public class Win32_Processor : ManagementEntity
    {
        public Win32_Processor()
        {
        }

        public Win32_Processor(ManagementBaseObject managementObject) : base(managementObject)
        {
        }

        /// <summary>
        /// Width in bits, typically 32 or 64.
        /// </summary>
        public ushort AddressWidth => (ushort)DataItem["AddressWidth"];
    }
}
