/*
 * Adds the device id and system name string properties to an enabled logical element.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_LogicalDevice")]
    public class CIM_LogicalDevice : CIM_EnabledLogicalElement
    {
        public string DeviceId => (string) DataItem["DeviceId"];

        public string SystemName => (string) DataItem["SystemName"];
    }
}
