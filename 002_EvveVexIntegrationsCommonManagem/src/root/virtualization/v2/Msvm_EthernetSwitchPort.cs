/*
 * Maps Msvm_EthernetSwitchPort onto the inherited logical-device members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_EthernetSwitchPort")]
    public class Msvm_EthernetSwitchPort : CIM_LogicalDevice
    {

    }
}
