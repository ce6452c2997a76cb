/*
 * Maps Msvm_ImageManagementService onto the inherited service members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_ImageManagementService")]
    public class Msvm_ImageManagementService : CIM_Service
    {

    }
}
