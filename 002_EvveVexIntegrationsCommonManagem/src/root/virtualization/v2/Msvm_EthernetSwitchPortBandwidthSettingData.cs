namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
    /// <summary>
    /// Bandwidth feature settings; all values here are 64-bit unsigned.
    /// </summary>
    [ManagementType(Namespace = "root\\virtualization\\v2", Class = "Msvm_EthernetSwitchPortBandwidthSettingData")]
    public class Msvm_EthernetSwitchPortBandwidthSettingData : Msvm_EthernetSwitchPortFeatureSettingData
    {
        /// <summary>
        /// Reserved bandwidth in bits / sec.
        /// </summary>
        public ulong Reservation
        {
            get => (ulong) DataItem["Reservation"];
            set => DataItem["Reservation"] = value;
        }

        /// <summary>
        /// The weight that is assigned to the bandwidth for a virtual machine load.
        /// </summary>
        public ulong Weight
        {
            // Unlike the base resource Weight, this Weight is 64-bit, so the casts differ.
            get => (ulong) DataItem["Weight"];
            set => DataItem["Weight"] = value;
        }

        /// <summary>
        /// Maximum bandwidth allowed in bits/sec; 0 means unlimited.
        /// </summary>
        public ulong Limit
        {
            // Zero lifts the limit entirely instead of blocking traffic.
            get => (ulong) DataItem["Limit"];
            set => DataItem["Limit"] = value;
        }

        /// <summary>
        /// Maximum burst bandwidth allowed, in bits/sec, for a period of time defined by the <see cref="BurstSize"/> value.
        /// </summary>
        public ulong BurstLimit
        {
            get => (ulong) DataItem["BurstLimit"];
            set => DataItem["BurstLimit"] = value;
        }

        /// <summary>
        /// The length of time for which <see cref="BurstLimit"/> is applied.
        /// </summary>
        public ulong BurstSize
        {
            // BurstSize pairs with BurstLimit; setting one alone leaves the other unchanged.
            get => (ulong) DataItem["BurstSize"];
            set => DataItem["BurstSize"] = value;
        }
    }
}
