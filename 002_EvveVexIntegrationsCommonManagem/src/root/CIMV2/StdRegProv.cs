using System.Diagnostics.Contracts;
using System.Management;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// Declares only the WMI class binding and constructors; no properties are exposed.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2")]
    public class StdRegProv : ManagementEntity
    {
        public StdRegProv()
        {
        }

        public StdRegProv(ManagementBaseObject managementObject) : base(managementObject)
        {
        }
    }
}
