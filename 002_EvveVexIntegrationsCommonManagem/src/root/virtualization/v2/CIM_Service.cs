/*
 * Adds a SystemName string read from the data item to an enabled logical element.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_Service")]
    public class CIM_Service : CIM_EnabledLogicalElement
    {
        public string SystemName => (string) DataItem["SystemName"];
    }
}
