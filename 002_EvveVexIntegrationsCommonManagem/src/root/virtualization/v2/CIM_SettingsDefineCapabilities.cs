namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Association carrying a ValueRole code alongside the group and part references.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_SettingsDefineCapabilities")]
    public class CIM_SettingsDefineCapabilities : CIM_Component
    {
        public ValueRoleEnumeration ValueRole => (ValueRoleEnumeration) (ushort) DataItem["ValueRole"];

        /// <summary>
        /// Role of the referenced setting within the capabilities (CIM ValueRole).
        /// </summary>
        public enum ValueRoleEnumeration : ushort { Default = 0, Optimal = 1, Mean = 2, Supported = 3 }
    }
}
