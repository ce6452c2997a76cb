/*
 * Maps Msvm_VirtualEthernetSwitch and treats it as a computer system with inherited members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualEthernetSwitch")]
    public class Msvm_VirtualEthernetSwitch : CIM_ComputerSystem
    {
       
    }
}
