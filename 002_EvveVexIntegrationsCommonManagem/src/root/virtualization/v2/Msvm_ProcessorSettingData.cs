/*
 * Maps Msvm_ProcessorSettingData and inherits all its resource-allocation properties unchanged.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ProcessorSettingData")]
    public class Msvm_ProcessorSettingData : CIM_ResourceAllocationSettingData
    {

    }
}
