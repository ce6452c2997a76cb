/*
 * Maps Msvm_SettingsDefineCapabilities and inherits ValueRole and the component references.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_SettingsDefineCapabilities")]
    public class Msvm_SettingsDefineCapabilities : CIM_SettingsDefineCapabilities
    {

    }
}
