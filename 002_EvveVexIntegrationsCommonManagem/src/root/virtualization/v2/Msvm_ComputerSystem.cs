/*
 * Maps Msvm_ComputerSystem onto the inherited computer-system members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ComputerSystem")]
    public class Msvm_ComputerSystem : CIM_ComputerSystem
    {

    }
}
