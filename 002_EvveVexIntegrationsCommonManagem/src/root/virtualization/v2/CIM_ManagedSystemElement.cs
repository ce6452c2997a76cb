namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Mapped to CIM_ManagedElement in the attribute while adding Name.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_ManagedSystemElement")]
    public class CIM_ManagedSystemElement : CIM_ManagedElement
    {
        public string Name => (string) DataItem["Name"];
    }
}
