/*
 * Maps Msvm_FeatureSettingsDefineCapabilities and inherits ValueRole and the component references.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_FeatureSettingsDefineCapabilities")]
    public class Msvm_FeatureSettingsDefineCapabilities : CIM_SettingsDefineCapabilities
    {

    }
}
