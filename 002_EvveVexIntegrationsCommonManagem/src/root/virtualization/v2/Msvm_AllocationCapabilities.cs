/*
 * Maps Msvm_AllocationCapabilities and adds nothing to the inherited capabilities members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_AllocationCapabilities")]
    public class Msvm_AllocationCapabilities : CIM_Capabilities
    {
       
    }
}
