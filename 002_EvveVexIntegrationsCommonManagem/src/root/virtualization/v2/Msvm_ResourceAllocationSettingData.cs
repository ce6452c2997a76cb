/*
 * Maps Msvm_ResourceAllocationSettingData and inherits every resource-allocation property without
 * change.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ResourceAllocationSettingData")]
    public class Msvm_ResourceAllocationSettingData : CIM_ResourceAllocationSettingData
    {

    }
}
