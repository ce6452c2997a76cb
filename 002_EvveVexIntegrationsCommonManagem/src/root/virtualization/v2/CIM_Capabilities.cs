namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Represents the functions and behavior of a <see cref="CIM_ManagedElement"/> along three general dimensions: methods, profiles and states.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_Capabilities")]
    public class CIM_Capabilities : CIM_ManagedElement
    {

    }
}
