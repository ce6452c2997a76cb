/*
 * Maps CIM_VirtualSystemManagementService and inherits all its members from CIM_Service.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_VirtualSystemManagementService")]
    public class CIM_VirtualSystemManagementService : CIM_Service
    {

    }
}
