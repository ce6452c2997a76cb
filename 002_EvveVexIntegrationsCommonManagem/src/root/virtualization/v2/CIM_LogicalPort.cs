/*
 * Adds the PermanentAddress string to a logical device, read straight from the data item.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_LogicalPort")]
    public class CIM_LogicalPort : CIM_LogicalDevice
    {
        public string PermanentAddress => (string) DataItem["PermanentAddress"];
    }
}
