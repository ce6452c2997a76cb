/*
 * Maps Msvm_InternalEthernetPort onto the inherited logical-port members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_InternalEthernetPort")]
    public class Msvm_InternalEthernetPort : CIM_LogicalPort
    {

    }
}
