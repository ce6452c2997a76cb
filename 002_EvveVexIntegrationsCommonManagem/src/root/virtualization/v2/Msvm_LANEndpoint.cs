/*
 * Maps Msvm_LANEndpoint onto the inherited enabled-logical-element members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_LANEndpoint")]
    public class Msvm_LANEndpoint: CIM_EnabledLogicalElement
    {

    }
}
