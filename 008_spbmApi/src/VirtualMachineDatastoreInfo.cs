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
    public class VirtualMachineDatastoreInfo : VirtualMachineTargetInfo {
        private DatastoreSummary datastoreField;

        private DatastoreCapability capabilityField;

        private long maxFileSizeField;

        private long maxVirtualDiskCapacityField;

        private bool maxVirtualDiskCapacityFieldSpecified;

        private long maxPhysicalRDMFileSizeField;

        private bool maxPhysicalRDMFileSizeFieldSpecified;

        private long maxVirtualRDMFileSizeField;

        private bool maxVirtualRDMFileSizeFieldSpecified;

        private string modeField;

        private string vStorageSupportField;

        [XmlElement(Order = 0)]
        public DatastoreSummary datastore {
            get { return datastoreField; }
            set { datastoreField = value; }
        }

        [XmlElement(Order = 1)]
        public DatastoreCapability capability {
            get { return capabilityField; }
            set { capabilityField = value; }
        }

        [XmlElement(Order = 2)]
        public long maxFileSize {
            get { return maxFileSizeField; }
            set { maxFileSizeField = value; }
        }

        [XmlElement(Order = 3)]
        public long maxVirtualDiskCapacity {
            get { return maxVirtualDiskCapacityField; }
            set { maxVirtualDiskCapacityField = value; }
        }

        [XmlIgnore]
        public bool maxVirtualDiskCapacitySpecified {
            get { return maxVirtualDiskCapacityFieldSpecified; }
            set { maxVirtualDiskCapacityFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public long maxPhysicalRDMFileSize {
            get { return maxPhysicalRDMFileSizeField; }
            set { maxPhysicalRDMFileSizeField = value; }
        }

        [XmlIgnore]
        public bool maxPhysicalRDMFileSizeSpecified {
            get { return maxPhysicalRDMFileSizeFieldSpecified; }
            set { maxPhysicalRDMFileSizeFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public long maxVirtualRDMFileSize {
            get { return maxVirtualRDMFileSizeField; }
            set { maxVirtualRDMFileSizeField = value; }
        }

        [XmlIgnore]
        public bool maxVirtualRDMFileSizeSpecified {
            get { return maxVirtualRDMFileSizeFieldSpecified; }
            set { maxVirtualRDMFileSizeFieldSpecified = value; }
        }

        [XmlElement(Order = 6)]
        public string mode {
            get { return modeField; }
            set { modeField = value; }
        }

        [XmlElement(Order = 7)]
        public string vStorageSupport {
            get { return vStorageSupportField; }
            set { vStorageSupportField = value; }
        }
    }
}
