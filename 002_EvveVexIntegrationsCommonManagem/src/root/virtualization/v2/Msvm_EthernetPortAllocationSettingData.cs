/*
 * Maps Msvm_EthernetPortAllocationSettingData and inherits all its resource-allocation properties
 * unchanged.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_EthernetPortAllocationSettingData")]
    public class Msvm_EthernetPortAllocationSettingData : CIM_ResourceAllocationSettingData
    {

    }
}
