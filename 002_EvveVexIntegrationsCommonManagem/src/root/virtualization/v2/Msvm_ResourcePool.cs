/*
 * Maps Msvm_ResourcePool onto the inherited resource-pool members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ResourcePool")]
    public class Msvm_ResourcePool : CIM_ResourcePool
    {

    }
}
