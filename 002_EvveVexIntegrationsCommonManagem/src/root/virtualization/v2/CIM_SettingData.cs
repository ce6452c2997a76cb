/*
 * Maps CIM_SettingData and adds nothing to the managed-element properties.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_SettingData")]
    public class CIM_SettingData : CIM_ManagedElement
    {
      
    }
}
