using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// Declares only the WMI class binding and constructors.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2")]
    internal class Win32_Product : ManagementEntity
    {
        public Win32_Product()
        {
        }

        public Win32_Product(ManagementBaseObject managementObject) : base(managementObject)
        {
        }
    }
}
