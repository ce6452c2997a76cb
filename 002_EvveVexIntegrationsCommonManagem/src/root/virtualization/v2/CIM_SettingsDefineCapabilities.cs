namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Association carrying a ValueRole code alongside the group and part references.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_SettingsDefineCapabilities")]
    public class CIM_SettingsDefineCapabilities : CIM_Component
    {
        public ushort ValueRole => (ushort) DataItem["ValueRole"];
    }
}
