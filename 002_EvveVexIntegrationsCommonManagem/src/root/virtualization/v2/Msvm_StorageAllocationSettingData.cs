/*
 * Maps Msvm_StorageAllocationSettingData and inherits every resource-allocation property without
 * change.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_StorageAllocationSettingData")]
    public class Msvm_StorageAllocationSettingData : CIM_ResourceAllocationSettingData
    {

    }
}
