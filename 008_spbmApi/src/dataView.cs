namespace spbmApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDVSHealthCheckCapability : DVSHealthCheckCapability {
        
        private bool vlanMtuSupportedField;
        
        private bool teamingSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool vlanMtuSupported {
            get {
                return this.vlanMtuSupportedField;
            }
            set {
                this.vlanMtuSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool teamingSupported {
            get {
                return this.teamingSupportedField;
            }
            set {
                this.teamingSupportedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSRollbackCapability : DynamicData {
        
        private bool rollbackSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool rollbackSupported {
            get {
                return this.rollbackSupportedField;
            }
            set {
                this.rollbackSupportedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSBackupRestoreCapability : DynamicData {
        
        private bool backupRestoreSupportedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool backupRestoreSupported {
            get {
                return this.backupRestoreSupportedField;
            }
            set {
                this.backupRestoreSupportedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDVSFeatureCapability : DVSFeatureCapability {
        
        private bool vspanSupportedField;
        
        private bool vspanSupportedFieldSpecified;
        
        private bool lldpSupportedField;
        
        private bool lldpSupportedFieldSpecified;
        
        private bool ipfixSupportedField;
        
        private bool ipfixSupportedFieldSpecified;
        
        private VMwareDvsIpfixCapability ipfixCapabilityField;
        
        private bool multicastSnoopingSupportedField;
        
        private bool multicastSnoopingSupportedFieldSpecified;
        
        private VMwareDVSVspanCapability vspanCapabilityField;
        
        private VMwareDvsLacpCapability lacpCapabilityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool vspanSupported {
            get {
                return this.vspanSupportedField;
            }
            set {
                this.vspanSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vspanSupportedSpecified {
            get {
                return this.vspanSupportedFieldSpecified;
            }
            set {
                this.vspanSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool lldpSupported {
            get {
                return this.lldpSupportedField;
            }
            set {
                this.lldpSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lldpSupportedSpecified {
            get {
                return this.lldpSupportedFieldSpecified;
            }
            set {
                this.lldpSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ipfixSupported {
            get {
                return this.ipfixSupportedField;
            }
            set {
                this.ipfixSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipfixSupportedSpecified {
            get {
                return this.ipfixSupportedFieldSpecified;
            }
            set {
                this.ipfixSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VMwareDvsIpfixCapability ipfixCapability {
            get {
                return this.ipfixCapabilityField;
            }
            set {
                this.ipfixCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool multicastSnoopingSupported {
            get {
                return this.multicastSnoopingSupportedField;
            }
            set {
                this.multicastSnoopingSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multicastSnoopingSupportedSpecified {
            get {
                return this.multicastSnoopingSupportedFieldSpecified;
            }
            set {
                this.multicastSnoopingSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VMwareDVSVspanCapability vspanCapability {
            get {
                return this.vspanCapabilityField;
            }
            set {
                this.vspanCapabilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public VMwareDvsLacpCapability lacpCapability {
            get {
                return this.lacpCapabilityField;
            }
            set {
                this.lacpCapabilityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDvsIpfixCapability : DynamicData {
        
        private bool ipfixSupportedField;
        
        private bool ipfixSupportedFieldSpecified;
        
        private bool ipv6ForIpfixSupportedField;
        
        private bool ipv6ForIpfixSupportedFieldSpecified;
        
        private bool observationDomainIdSupportedField;
        
        private bool observationDomainIdSupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ipfixSupported {
            get {
                return this.ipfixSupportedField;
            }
            set {
                this.ipfixSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipfixSupportedSpecified {
            get {
                return this.ipfixSupportedFieldSpecified;
            }
            set {
                this.ipfixSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ipv6ForIpfixSupported {
            get {
                return this.ipv6ForIpfixSupportedField;
            }
            set {
                this.ipv6ForIpfixSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6ForIpfixSupportedSpecified {
            get {
                return this.ipv6ForIpfixSupportedFieldSpecified;
            }
            set {
                this.ipv6ForIpfixSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool observationDomainIdSupported {
            get {
                return this.observationDomainIdSupportedField;
            }
            set {
                this.observationDomainIdSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool observationDomainIdSupportedSpecified {
            get {
                return this.observationDomainIdSupportedFieldSpecified;
            }
            set {
                this.observationDomainIdSupportedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDVSVspanCapability : DynamicData {
        
        private bool mixedDestSupportedField;
        
        private bool dvportSupportedField;
        
        private bool remoteSourceSupportedField;
        
        private bool remoteDestSupportedField;
        
        private bool encapRemoteSourceSupportedField;
        
        private bool erspanProtocolSupportedField;
        
        private bool erspanProtocolSupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool mixedDestSupported {
            get {
                return this.mixedDestSupportedField;
            }
            set {
                this.mixedDestSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dvportSupported {
            get {
                return this.dvportSupportedField;
            }
            set {
                this.dvportSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool remoteSourceSupported {
            get {
                return this.remoteSourceSupportedField;
            }
            set {
                this.remoteSourceSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool remoteDestSupported {
            get {
                return this.remoteDestSupportedField;
            }
            set {
                this.remoteDestSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool encapRemoteSourceSupported {
            get {
                return this.encapRemoteSourceSupportedField;
            }
            set {
                this.encapRemoteSourceSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool erspanProtocolSupported {
            get {
                return this.erspanProtocolSupportedField;
            }
            set {
                this.erspanProtocolSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool erspanProtocolSupportedSpecified {
            get {
                return this.erspanProtocolSupportedFieldSpecified;
            }
            set {
                this.erspanProtocolSupportedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMwareDvsLacpCapability : DynamicData {
        
        private bool lacpSupportedField;
        
        private bool lacpSupportedFieldSpecified;
        
        private bool multiLacpGroupSupportedField;
        
        private bool multiLacpGroupSupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool lacpSupported {
            get {
                return this.lacpSupportedField;
            }
            set {
                this.lacpSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lacpSupportedSpecified {
            get {
                return this.lacpSupportedFieldSpecified;
            }
            set {
                this.lacpSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool multiLacpGroupSupported {
            get {
                return this.multiLacpGroupSupportedField;
            }
            set {
                this.multiLacpGroupSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multiLacpGroupSupportedSpecified {
            get {
                return this.multiLacpGroupSupportedFieldSpecified;
            }
            set {
                this.multiLacpGroupSupportedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVSSummary : DynamicData {
        
        private string nameField;
        
        private string uuidField;
        
        private int numPortsField;
        
        private DistributedVirtualSwitchProductSpec productInfoField;
        
        private ManagedObjectReference[] hostMemberField;
        
        private ManagedObjectReference[] vmField;
        
        private ManagedObjectReference[] hostField;
        
        private string[] portgroupNameField;
        
        private string descriptionField;
        
        private DVSContactInfo contactField;
        
        private int numHostsField;
        
        private bool numHostsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DistributedVirtualSwitchProductSpec productInfo {
            get {
                return this.productInfoField;
            }
            set {
                this.productInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostMember", Order=4)]
        public ManagedObjectReference[] hostMember {
            get {
                return this.hostMemberField;
            }
            set {
                this.hostMemberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vm", Order=5)]
        public ManagedObjectReference[] vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("host", Order=6)]
        public ManagedObjectReference[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("portgroupName", Order=7)]
        public string[] portgroupName {
            get {
                return this.portgroupNameField;
            }
            set {
                this.portgroupNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public DVSContactInfo contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int numHosts {
            get {
                return this.numHostsField;
            }
            set {
                this.numHostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numHostsSpecified {
            get {
                return this.numHostsFieldSpecified;
            }
            set {
                this.numHostsFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DiagnosticManagerLogHeader : DynamicData {
        
        private int lineStartField;
        
        private int lineEndField;
        
        private string[] lineTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int lineStart {
            get {
                return this.lineStartField;
            }
            set {
                this.lineStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int lineEnd {
            get {
                return this.lineEndField;
            }
            set {
                this.lineEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lineText", Order=2)]
        public string[] lineText {
            get {
                return this.lineTextField;
            }
            set {
                this.lineTextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmfsDatastoreInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VvolDatastoreInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NasDatastoreInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalDatastoreInfo))]
    public partial class DatastoreInfo : DynamicData {
        
        private string nameField;
        
        private string urlField;
        
        private long freeSpaceField;
        
        private long maxFileSizeField;
        
        private long maxVirtualDiskCapacityField;
        
        private bool maxVirtualDiskCapacityFieldSpecified;
        
        private long maxMemoryFileSizeField;
        
        private bool maxMemoryFileSizeFieldSpecified;
        
        private System.DateTime timestampField;
        
        private bool timestampFieldSpecified;
        
        private string containerIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long freeSpace {
            get {
                return this.freeSpaceField;
            }
            set {
                this.freeSpaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long maxFileSize {
            get {
                return this.maxFileSizeField;
            }
            set {
                this.maxFileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long maxVirtualDiskCapacity {
            get {
                return this.maxVirtualDiskCapacityField;
            }
            set {
                this.maxVirtualDiskCapacityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxVirtualDiskCapacitySpecified {
            get {
                return this.maxVirtualDiskCapacityFieldSpecified;
            }
            set {
                this.maxVirtualDiskCapacityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public long maxMemoryFileSize {
            get {
                return this.maxMemoryFileSizeField;
            }
            set {
                this.maxMemoryFileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMemoryFileSizeSpecified {
            get {
                return this.maxMemoryFileSizeFieldSpecified;
            }
            set {
                this.maxMemoryFileSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string containerId {
            get {
                return this.containerIdField;
            }
            set {
                this.containerIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VvolDatastoreInfo : DatastoreInfo {
        
        private HostVvolVolume vvolDSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostVvolVolume vvolDS {
            get {
                return this.vvolDSField;
            }
            set {
                this.vvolDSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LocalDatastoreInfo : DatastoreInfo {
        
        private string pathField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class NasDatastoreInfo : DatastoreInfo {
        
        private HostNasVolume nasField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostNasVolume nas {
            get {
                return this.nasField;
            }
            set {
                this.nasField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VmfsDatastoreInfo : DatastoreInfo {
        
        private long maxPhysicalRDMFileSizeField;
        
        private bool maxPhysicalRDMFileSizeFieldSpecified;
        
        private long maxVirtualRDMFileSizeField;
        
        private bool maxVirtualRDMFileSizeFieldSpecified;
        
        private HostVmfsVolume vmfsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long maxPhysicalRDMFileSize {
            get {
                return this.maxPhysicalRDMFileSizeField;
            }
            set {
                this.maxPhysicalRDMFileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxPhysicalRDMFileSizeSpecified {
            get {
                return this.maxPhysicalRDMFileSizeFieldSpecified;
            }
            set {
                this.maxPhysicalRDMFileSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long maxVirtualRDMFileSize {
            get {
                return this.maxVirtualRDMFileSizeField;
            }
            set {
                this.maxVirtualRDMFileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxVirtualRDMFileSizeSpecified {
            get {
                return this.maxVirtualRDMFileSizeFieldSpecified;
            }
            set {
                this.maxVirtualRDMFileSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostVmfsVolume vmfs {
            get {
                return this.vmfsField;
            }
            set {
                this.vmfsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DatacenterConfigSpec : DynamicData {
        
        private string defaultHardwareVersionKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string defaultHardwareVersionKey {
            get {
                return this.defaultHardwareVersionKeyField;
            }
            set {
                this.defaultHardwareVersionKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DatacenterConfigInfo : DynamicData {
        
        private string defaultHardwareVersionKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string defaultHardwareVersionKey {
            get {
                return this.defaultHardwareVersionKeyField;
            }
            set {
                this.defaultHardwareVersionKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class CustomizationSpecItem : DynamicData {
        
        private CustomizationSpecInfo infoField;
        
        private CustomizationSpec specField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationSpecInfo info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CustomizationSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterConfigSpecEx))]
    public partial class ComputeResourceConfigSpec : DynamicData {
        
        private string vmSwapPlacementField;
        
        private bool spbmEnabledField;
        
        private bool spbmEnabledFieldSpecified;
        
        private string defaultHardwareVersionKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vmSwapPlacement {
            get {
                return this.vmSwapPlacementField;
            }
            set {
                this.vmSwapPlacementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool spbmEnabled {
            get {
                return this.spbmEnabledField;
            }
            set {
                this.spbmEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spbmEnabledSpecified {
            get {
                return this.spbmEnabledFieldSpecified;
            }
            set {
                this.spbmEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string defaultHardwareVersionKey {
            get {
                return this.defaultHardwareVersionKeyField;
            }
            set {
                this.defaultHardwareVersionKeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterConfigSpecEx : ComputeResourceConfigSpec {
        
        private ClusterDasConfigInfo dasConfigField;
        
        private ClusterDasVmConfigSpec[] dasVmConfigSpecField;
        
        private ClusterDrsConfigInfo drsConfigField;
        
        private ClusterDrsVmConfigSpec[] drsVmConfigSpecField;
        
        private ClusterRuleSpec[] rulesSpecField;
        
        private ClusterOrchestrationInfo orchestrationField;
        
        private ClusterVmOrchestrationSpec[] vmOrchestrationSpecField;
        
        private ClusterDpmConfigInfo dpmConfigField;
        
        private ClusterDpmHostConfigSpec[] dpmHostConfigSpecField;
        
        private VsanClusterConfigInfo vsanConfigField;
        
        private VsanHostConfigInfo[] vsanHostConfigSpecField;
        
        private ClusterGroupSpec[] groupSpecField;
        
        private ClusterInfraUpdateHaConfigInfo infraUpdateHaConfigField;
        
        private ClusterProactiveDrsConfigInfo proactiveDrsConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDasConfigInfo dasConfig {
            get {
                return this.dasConfigField;
            }
            set {
                this.dasConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dasVmConfigSpec", Order=1)]
        public ClusterDasVmConfigSpec[] dasVmConfigSpec {
            get {
                return this.dasVmConfigSpecField;
            }
            set {
                this.dasVmConfigSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClusterDrsConfigInfo drsConfig {
            get {
                return this.drsConfigField;
            }
            set {
                this.drsConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("drsVmConfigSpec", Order=3)]
        public ClusterDrsVmConfigSpec[] drsVmConfigSpec {
            get {
                return this.drsVmConfigSpecField;
            }
            set {
                this.drsVmConfigSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rulesSpec", Order=4)]
        public ClusterRuleSpec[] rulesSpec {
            get {
                return this.rulesSpecField;
            }
            set {
                this.rulesSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ClusterOrchestrationInfo orchestration {
            get {
                return this.orchestrationField;
            }
            set {
                this.orchestrationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vmOrchestrationSpec", Order=6)]
        public ClusterVmOrchestrationSpec[] vmOrchestrationSpec {
            get {
                return this.vmOrchestrationSpecField;
            }
            set {
                this.vmOrchestrationSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ClusterDpmConfigInfo dpmConfig {
            get {
                return this.dpmConfigField;
            }
            set {
                this.dpmConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dpmHostConfigSpec", Order=8)]
        public ClusterDpmHostConfigSpec[] dpmHostConfigSpec {
            get {
                return this.dpmHostConfigSpecField;
            }
            set {
                this.dpmHostConfigSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VsanClusterConfigInfo vsanConfig {
            get {
                return this.vsanConfigField;
            }
            set {
                this.vsanConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vsanHostConfigSpec", Order=10)]
        public VsanHostConfigInfo[] vsanHostConfigSpec {
            get {
                return this.vsanHostConfigSpecField;
            }
            set {
                this.vsanHostConfigSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("groupSpec", Order=11)]
        public ClusterGroupSpec[] groupSpec {
            get {
                return this.groupSpecField;
            }
            set {
                this.groupSpecField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ClusterInfraUpdateHaConfigInfo infraUpdateHaConfig {
            get {
                return this.infraUpdateHaConfigField;
            }
            set {
                this.infraUpdateHaConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ClusterProactiveDrsConfigInfo proactiveDrsConfig {
            get {
                return this.proactiveDrsConfigField;
            }
            set {
                this.proactiveDrsConfigField = value;
            }
        }
    }
}
