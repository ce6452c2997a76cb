/*
 * Adds a read-write StaticMacAddress flag to the synthetic Ethernet port's resource-allocation
 * settings, stored as a boolean in the data item.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_SyntheticEthernetPortSettingData")]
    public class Msvm_SyntheticEthernetPortSettingData : CIM_ResourceAllocationSettingData
    {
        public bool StaticMacAddress
        {
            get => (bool) DataItem["StaticMacAddress"];
            set => DataItem["StaticMacAddress"] = value;
        }
    }
}
