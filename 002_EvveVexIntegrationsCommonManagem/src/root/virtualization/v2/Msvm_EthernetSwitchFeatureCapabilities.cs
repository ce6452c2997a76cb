/*
 * Adds the FeatureId string to the capabilities members; it can be compared with the
 * VirtualSwitchPortFeature identifiers.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_EthernetSwitchFeatureCapabilities")]
    public class Msvm_EthernetSwitchFeatureCapabilities : CIM_Capabilities
    {
        public string FeatureId => (string) DataItem["FeatureId"];
    }
}
