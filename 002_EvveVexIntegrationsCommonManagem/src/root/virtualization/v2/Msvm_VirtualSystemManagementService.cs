namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Virtual machine management service.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualSystemManagementService")]
    public class Msvm_VirtualSystemManagementService : CIM_VirtualSystemManagementService
    {

    }
}
