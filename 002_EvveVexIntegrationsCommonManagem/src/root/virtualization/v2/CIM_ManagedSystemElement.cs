namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Mapped to CIM_ManagedSystemElement in the attribute, adding Name to CIM_ManagedElement.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_ManagedSystemElement")]
    public class CIM_ManagedSystemElement : CIM_ManagedElement
    {
        public string Name => (string) DataItem["Name"];
    }
}
