/*
 * Maps Msvm_EthernetSwitchPortFeatureSettingData as a plain feature-setting type that the
 * bandwidth settings extend.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_EthernetSwitchPortFeatureSettingData")]
    public class Msvm_EthernetSwitchPortFeatureSettingData : Msvm_FeatureSettingData
    {

    }
}
