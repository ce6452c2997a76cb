/*
 * Maps Msvm_KvpExchangeComponent onto the inherited logical-device members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_KvpExchangeComponent")]
    public class Msvm_KvpExchangeComponent : CIM_LogicalDevice
    {

    }
}
