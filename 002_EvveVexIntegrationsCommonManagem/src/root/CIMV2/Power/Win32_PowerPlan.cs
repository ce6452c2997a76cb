using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2.Power
{
    /// <summary>
    /// Bound to the root\CIMV2\Power namespace, not root\CIMV2.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2\\Power")]
    public class Win32_PowerPlan : ManagementEntity
    {
        public Win32_PowerPlan()
        {
        }

        public Win32_PowerPlan(ManagementBaseObject managementObject) : base(managementObject)
        {
        }

        public string InstanceId => (string)DataItem["InstanceId"];

        public string ElementName => (string)DataItem["ElementName"];

        public string Description => (string)DataItem["Description"];

        /// <summary>
        /// Unboxing throws NullReferenceException if WMI returns null for the property.
        /// </summary>
        public bool IsActive => (bool)DataItem["IsActive"];
    }
}
