/*
 * Reads and writes resource-allocation settings: type, subtype, parent, address, host resources,
 * quantity, reservation and weight.
 */
namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "CIM_ResourceAllocationSettingData")]
    public class CIM_ResourceAllocationSettingData : CIM_SettingData
    {
        /// <summary>
        /// The enum cast follows a ushort unbox, because that is the exact boxed type.
        /// </summary>
        public ResourceType ResourceType => (ResourceType) (ushort) DataItem["ResourceType"];

        public string ResourceSubType => (string) DataItem["ResourceSubType"];

        public string Parent
        {
            get => (string) DataItem["Parent"];
            set => DataItem["Parent"] = value;
        }

        public string AddressOnParent
        {
            get => (string) DataItem["AddressOnParent"];
            set => DataItem["AddressOnParent"] = value;
        }

        /// <summary>
        /// The getter hands back the array held in the data item, and the setter stores the given
        /// array.
        /// </summary>
        public string[] HostResource
        {
            get => (string[]) DataItem["HostResource"];
            set => DataItem["HostResource"] = value;
        }

        public string Address
        {
            get => (string) DataItem["Address"];
            set => DataItem["Address"] = value;
        }

        /// <summary>
        /// Each setter writes its value into DataItem, so the matching getter returns that value
        /// afterwards. Getters unbox to the exact stored type (ulong here, uint for Weight), and
        /// another boxed type would throw.
        /// </summary>
        public ulong VirtualQuantity
        {
            get => (ulong) DataItem["VirtualQuantity"];
            set => DataItem["VirtualQuantity"] = value;
        }

        public ulong Reservation
        {
            get => (ulong) DataItem["Reservation"];
            set => DataItem["Reservation"] = value;
        }

        public uint Weight
        {
            get => (uint) DataItem["Weight"];
            set => DataItem["Weight"] = value;
        }
    }
}
