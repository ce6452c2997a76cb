namespace spbmApi {
    #region

    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    #endregion

    [XmlType(Namespace = "urn:vim25")]
    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class VirtualMachineQuickStats : DynamicData {
        private int overallCpuUsageField;

        private bool overallCpuUsageFieldSpecified;

        private int overallCpuDemandField;

        private bool overallCpuDemandFieldSpecified;

        private int guestMemoryUsageField;

        private bool guestMemoryUsageFieldSpecified;

        private int hostMemoryUsageField;

        private bool hostMemoryUsageFieldSpecified;

        private ManagedEntityStatus guestHeartbeatStatusField;

        private int distributedCpuEntitlementField;

        private bool distributedCpuEntitlementFieldSpecified;

        private int distributedMemoryEntitlementField;

        private bool distributedMemoryEntitlementFieldSpecified;

        private int staticCpuEntitlementField;

        private bool staticCpuEntitlementFieldSpecified;

        private int staticMemoryEntitlementField;

        private bool staticMemoryEntitlementFieldSpecified;

        private int privateMemoryField;

        private bool privateMemoryFieldSpecified;

        private int sharedMemoryField;

        private bool sharedMemoryFieldSpecified;

        private int swappedMemoryField;

        private bool swappedMemoryFieldSpecified;

        private int balloonedMemoryField;

        private bool balloonedMemoryFieldSpecified;

        private int consumedOverheadMemoryField;

        private bool consumedOverheadMemoryFieldSpecified;

        private int ftLogBandwidthField;

        private bool ftLogBandwidthFieldSpecified;

        private int ftSecondaryLatencyField;

        private bool ftSecondaryLatencyFieldSpecified;

        private ManagedEntityStatus ftLatencyStatusField;

        private bool ftLatencyStatusFieldSpecified;

        private long compressedMemoryField;

        private bool compressedMemoryFieldSpecified;

        private int uptimeSecondsField;

        private bool uptimeSecondsFieldSpecified;

        private long ssdSwappedMemoryField;

        private bool ssdSwappedMemoryFieldSpecified;

        [XmlElement(Order = 0)]
        public int overallCpuUsage {
            get { return overallCpuUsageField; }
            set { overallCpuUsageField = value; }
        }

        [XmlIgnore]
        public bool overallCpuUsageSpecified {
            get { return overallCpuUsageFieldSpecified; }
            set { overallCpuUsageFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public int overallCpuDemand {
            get { return overallCpuDemandField; }
            set { overallCpuDemandField = value; }
        }

        [XmlIgnore]
        public bool overallCpuDemandSpecified {
            get { return overallCpuDemandFieldSpecified; }
            set { overallCpuDemandFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public int guestMemoryUsage {
            get { return guestMemoryUsageField; }
            set { guestMemoryUsageField = value; }
        }

        [XmlIgnore]
        public bool guestMemoryUsageSpecified {
            get { return guestMemoryUsageFieldSpecified; }
            set { guestMemoryUsageFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public int hostMemoryUsage {
            get { return hostMemoryUsageField; }
            set { hostMemoryUsageField = value; }
        }

        [XmlIgnore]
        public bool hostMemoryUsageSpecified {
            get { return hostMemoryUsageFieldSpecified; }
            set { hostMemoryUsageFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public ManagedEntityStatus guestHeartbeatStatus {
            get { return guestHeartbeatStatusField; }
            set { guestHeartbeatStatusField = value; }
        }

        [XmlElement(Order = 5)]
        public int distributedCpuEntitlement {
            get { return distributedCpuEntitlementField; }
            set { distributedCpuEntitlementField = value; }
        }

        [XmlIgnore]
        public bool distributedCpuEntitlementSpecified {
            get { return distributedCpuEntitlementFieldSpecified; }
            set { distributedCpuEntitlementFieldSpecified = value; }
        }

        [XmlElement(Order = 6)]
        public int distributedMemoryEntitlement {
            get { return distributedMemoryEntitlementField; }
            set { distributedMemoryEntitlementField = value; }
        }

        [XmlIgnore]
        public bool distributedMemoryEntitlementSpecified {
            get { return distributedMemoryEntitlementFieldSpecified; }
            set { distributedMemoryEntitlementFieldSpecified = value; }
        }

        [XmlElement(Order = 7)]
        public int staticCpuEntitlement {
            get { return staticCpuEntitlementField; }
            set { staticCpuEntitlementField = value; }
        }

        [XmlIgnore]
        public bool staticCpuEntitlementSpecified {
            get { return staticCpuEntitlementFieldSpecified; }
            set { staticCpuEntitlementFieldSpecified = value; }
        }

        [XmlElement(Order = 8)]
        public int staticMemoryEntitlement {
            get { return staticMemoryEntitlementField; }
            set { staticMemoryEntitlementField = value; }
        }

        [XmlIgnore]
        public bool staticMemoryEntitlementSpecified {
            get { return staticMemoryEntitlementFieldSpecified; }
            set { staticMemoryEntitlementFieldSpecified = value; }
        }

        [XmlElement(Order = 9)]
        public int privateMemory {
            get { return privateMemoryField; }
            set { privateMemoryField = value; }
        }

        [XmlIgnore]
        public bool privateMemorySpecified {
            get { return privateMemoryFieldSpecified; }
            set { privateMemoryFieldSpecified = value; }
        }

        [XmlElement(Order = 10)]
        public int sharedMemory {
            get { return sharedMemoryField; }
            set { sharedMemoryField = value; }
        }

        [XmlIgnore]
        public bool sharedMemorySpecified {
            get { return sharedMemoryFieldSpecified; }
            set { sharedMemoryFieldSpecified = value; }
        }

        [XmlElement(Order = 11)]
        public int swappedMemory {
            get { return swappedMemoryField; }
            set { swappedMemoryField = value; }
        }

        [XmlIgnore]
        public bool swappedMemorySpecified {
            get { return swappedMemoryFieldSpecified; }
            set { swappedMemoryFieldSpecified = value; }
        }

        [XmlElement(Order = 12)]
        public int balloonedMemory {
            get { return balloonedMemoryField; }
            set { balloonedMemoryField = value; }
        }

        [XmlIgnore]
        public bool balloonedMemorySpecified {
            get { return balloonedMemoryFieldSpecified; }
            set { balloonedMemoryFieldSpecified = value; }
        }

        [XmlElement(Order = 13)]
        public int consumedOverheadMemory {
            get { return consumedOverheadMemoryField; }
            set { consumedOverheadMemoryField = value; }
        }

        [XmlIgnore]
        public bool consumedOverheadMemorySpecified {
            get { return consumedOverheadMemoryFieldSpecified; }
            set { consumedOverheadMemoryFieldSpecified = value; }
        }

        [XmlElement(Order = 14)]
        public int ftLogBandwidth {
            get { return ftLogBandwidthField; }
            set { ftLogBandwidthField = value; }
        }

        [XmlIgnore]
        public bool ftLogBandwidthSpecified {
            get { return ftLogBandwidthFieldSpecified; }
            set { ftLogBandwidthFieldSpecified = value; }
        }

        [XmlElement(Order = 15)]
        public int ftSecondaryLatency {
            get { return ftSecondaryLatencyField; }
            set { ftSecondaryLatencyField = value; }
        }

        [XmlIgnore]
        public bool ftSecondaryLatencySpecified {
            get { return ftSecondaryLatencyFieldSpecified; }
            set { ftSecondaryLatencyFieldSpecified = value; }
        }

        [XmlElement(Order = 16)]
        public ManagedEntityStatus ftLatencyStatus {
            get { return ftLatencyStatusField; }
            set { ftLatencyStatusField = value; }
        }

        [XmlIgnore]
        public bool ftLatencyStatusSpecified {
            get { return ftLatencyStatusFieldSpecified; }
            set { ftLatencyStatusFieldSpecified = value; }
        }

        [XmlElement(Order = 17)]
        public long compressedMemory {
            get { return compressedMemoryField; }
            set { compressedMemoryField = value; }
        }

        [XmlIgnore]
        public bool compressedMemorySpecified {
            get { return compressedMemoryFieldSpecified; }
            set { compressedMemoryFieldSpecified = value; }
        }

        [XmlElement(Order = 18)]
        public int uptimeSeconds {
            get { return uptimeSecondsField; }
            set { uptimeSecondsField = value; }
        }

        [XmlIgnore]
        public bool uptimeSecondsSpecified {
            get { return uptimeSecondsFieldSpecified; }
            set { uptimeSecondsFieldSpecified = value; }
        }

        [XmlElement(Order = 19)]
        public long ssdSwappedMemory {
            get { return ssdSwappedMemoryField; }
            set { ssdSwappedMemoryField = value; }
        }

        [XmlIgnore]
        public bool ssdSwappedMemorySpecified {
            get { return ssdSwappedMemoryFieldSpecified; }
            set { ssdSwappedMemoryFieldSpecified = value; }
        }
    }
}
