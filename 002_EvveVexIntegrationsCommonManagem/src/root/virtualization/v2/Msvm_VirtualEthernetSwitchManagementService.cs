/*
 * Maps Msvm_VirtualEthernetSwitchManagementService and inherits the virtual-system
 * management-service members unchanged.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualEthernetSwitchManagementService")]
    public class Msvm_VirtualEthernetSwitchManagementService : CIM_VirtualSystemManagementService
    {

    }
}
