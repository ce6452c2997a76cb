/*
 * Maps Msvm_FeatureSettingData onto the inherited setting-data members.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_FeatureSettingData")]
    public class Msvm_FeatureSettingData : CIM_SettingData
    {
       
    }
}
