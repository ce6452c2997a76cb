/*
 * Maps Msvm_MemorySettingData and inherits all its resource-allocation properties unchanged.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_MemorySettingData")]
    public class Msvm_MemorySettingData : CIM_ResourceAllocationSettingData
    {

    }
}
