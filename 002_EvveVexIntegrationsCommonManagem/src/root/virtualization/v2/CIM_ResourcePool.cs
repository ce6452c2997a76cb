/*
 * Maps CIM_ResourcePool with no members beyond the inherited Name.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_ResourcePool")]
    public class CIM_ResourcePool : CIM_ManagedSystemElement
    {
       
    }
}
