/*
 * Adds a bandwidth reservation mode and a notes array to the virtual-system setting data for a
 * switch.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualEthernetSwitchSettingData")]
    public class Msvm_VirtualEthernetSwitchSettingData : CIM_VirtualSystemSettingData
    {
        public BandwidthReservationMode BandwidthReservationMode
        {
            // The mode is stored as a uint in both directions, so the getter's uint unbox matches
            // what the setter writes.
            get => (BandwidthReservationMode) (uint) DataItem["BandwidthReservationMode"];
            set => DataItem["BandwidthReservationMode"] = (uint) value;
        }

        public string[] Notes
        {
            get => (string[]) DataItem["Notes"];
            set => DataItem["Notes"] = value;
        }
    }
}
