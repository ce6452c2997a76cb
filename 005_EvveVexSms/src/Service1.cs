namespace EvveVex.Sms {
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class VirtualMachineMemoryReservationSpec : DynamicData {
        
        private long virtualMachineReservedField;
        
        private bool virtualMachineReservedFieldSpecified;
        
        private string allocationPolicyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long virtualMachineReserved {
            get {
                return this.virtualMachineReservedField;
            }
            set {
                this.virtualMachineReservedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualMachineReservedSpecified {
            get {
                return this.virtualMachineReservedFieldSpecified;
            }
            set {
                this.virtualMachineReservedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string allocationPolicy {
            get {
                return this.allocationPolicyField;
            }
            set {
                this.allocationPolicyField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostInternetScsiHbaTargetSet : DynamicData {
        
        private HostInternetScsiHbaStaticTarget[] staticTargetsField;
        
        private HostInternetScsiHbaSendTarget[] sendTargetsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("staticTargets", Order=0)]
        public HostInternetScsiHbaStaticTarget[] staticTargets {
            get {
                return this.staticTargetsField;
            }
            set {
                this.staticTargetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sendTargets", Order=1)]
        public HostInternetScsiHbaSendTarget[] sendTargets {
            get {
                return this.sendTargetsField;
            }
            set {
                this.sendTargetsField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostBIOSInfo : DynamicData {
        
        private string biosVersionField;
        
        private System.DateTime releaseDateField;
        
        private bool releaseDateFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string biosVersion {
            get {
                return this.biosVersionField;
            }
            set {
                this.biosVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime releaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool releaseDateSpecified {
            get {
                return this.releaseDateFieldSpecified;
            }
            set {
                this.releaseDateFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostNumaInfo : DynamicData {
        
        private string typeField;
        
        private int numNodesField;
        
        private HostNumaNode[] numaNodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int numNodes {
            get {
                return this.numNodesField;
            }
            set {
                this.numNodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("numaNode", Order=2)]
        public HostNumaNode[] numaNode {
            get {
                return this.numaNodeField;
            }
            set {
                this.numaNodeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostCpuInfo : DynamicData {
        
        private short numCpuPackagesField;
        
        private short numCpuCoresField;
        
        private short numCpuThreadsField;
        
        private long hzField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public short numCpuPackages {
            get {
                return this.numCpuPackagesField;
            }
            set {
                this.numCpuPackagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public short numCpuCores {
            get {
                return this.numCpuCoresField;
            }
            set {
                this.numCpuCoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public short numCpuThreads {
            get {
                return this.numCpuThreadsField;
            }
            set {
                this.numCpuThreadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long hz {
            get {
                return this.hzField;
            }
            set {
                this.hzField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostCpuPowerManagementInfo : DynamicData {
        
        private string currentPolicyField;
        
        private string hardwareSupportField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string currentPolicy {
            get {
                return this.currentPolicyField;
            }
            set {
                this.currentPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hardwareSupport {
            get {
                return this.hardwareSupportField;
            }
            set {
                this.hardwareSupportField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostSystemInfo : DynamicData {
        
        private string vendorField;
        
        private string modelField;

        private string uuidField;
        
        private HostSystemIdentificationInfo[] otherIdentifyingInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("otherIdentifyingInfo", Order=3)]
        public HostSystemIdentificationInfo[] otherIdentifyingInfo {
            get {
                return this.otherIdentifyingInfoField;
            }
            set {
                this.otherIdentifyingInfoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostHardwareInfo : DynamicData {
        
        private HostSystemInfo systemInfoField;
        
        private HostCpuPowerManagementInfo cpuPowerManagementInfoField;
        
        private HostCpuInfo cpuInfoField;
        
        private HostCpuPackage[] cpuPkgField;

        private long memorySizeField;
        
        private HostNumaInfo numaInfoField;
        
        private HostPciDevice[] pciDeviceField;
        
        private HostCpuIdInfo[] cpuFeatureField;

        private HostBIOSInfo biosInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostSystemInfo systemInfo {
            get {
                return this.systemInfoField;
            }
            set {
                this.systemInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostCpuPowerManagementInfo cpuPowerManagementInfo {
            get {
                return this.cpuPowerManagementInfoField;
            }
            set {
                this.cpuPowerManagementInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostCpuInfo cpuInfo {
            get {
                return this.cpuInfoField;
            }
            set {
                this.cpuInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuPkg", Order=3)]
        public HostCpuPackage[] cpuPkg {
            get {
                return this.cpuPkgField;
            }
            set {
                this.cpuPkgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long memorySize {
            get {
                return this.memorySizeField;
            }
            set {
                this.memorySizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HostNumaInfo numaInfo {
            get {
                return this.numaInfoField;
            }
            set {
                this.numaInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pciDevice", Order=6)]
        public HostPciDevice[] pciDevice {
            get {
                return this.pciDeviceField;
            }
            set {
                this.pciDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuFeature", Order=7)]
        public HostCpuIdInfo[] cpuFeature {
            get {
                return this.cpuFeatureField;
            }
            set {
                this.cpuFeatureField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostBIOSInfo biosInfo {
            get {
                return this.biosInfoField;
            }
            set {
                this.biosInfoField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostLocalFileSystemVolumeSpec : DynamicData {
        
        private string deviceField;
        
        private string localPathField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string localPath {
            get {
                return this.localPathField;
            }
            set {
                this.localPathField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostFileAccess : DynamicData {
        
        private string whoField;
        
        private string whatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string who {
            get {
                return this.whoField;
            }
            set {
                this.whoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string what {
            get {
                return this.whatField;
            }
            set {
                this.whatField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class ModeInfo : DynamicData {
        
        private string browseField;
        
        private string readField;
        
        private string modifyField;
        
        private string useField;
        
        private string adminField;
        
        private string fullField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string browse {
            get {
                return this.browseField;
            }
            set {
                this.browseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string read {
            get {
                return this.readField;
            }
            set {
                this.readField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string modify {
            get {
                return this.modifyField;
            }
            set {
                this.modifyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string use {
            get {
                return this.useField;
            }
            set {
                this.useField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string admin {
            get {
                return this.adminField;
            }
            set {
                this.adminField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string full {
            get {
                return this.fullField;
            }
            set {
                this.fullField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostDiskDimensions : DynamicData {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostDiagnosticPartitionCreateDescription : DynamicData {

        private HostDiskPartitionLayout layoutField;

        private string diskUuidField;

        private HostDiagnosticPartitionCreateSpec specField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostDiskPartitionLayout layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string diskUuid {
            get {
                return this.diskUuidField;
            }
            set {
                this.diskUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostDiagnosticPartitionCreateSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostDiagnosticPartitionCreateSpec : DynamicData {
        
        private string storageTypeField;
        
        private string diagnosticTypeField;
        
        private HostScsiDiskPartition idField;
        
        private HostDiskPartitionSpec partitionField;
        
        private bool activeField;
        
        private bool activeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string storageType {
            get {
                return this.storageTypeField;
            }
            set {
                this.storageTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string diagnosticType {
            get {
                return this.diagnosticTypeField;
            }
            set {
                this.diagnosticTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostScsiDiskPartition id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostDiskPartitionSpec partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified {
            get {
                return this.activeFieldSpecified;
            }
            set {
                this.activeFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostDatastoreBrowserSearchSpec : DynamicData {
        
        private FileQuery[] queryField;
        
        private FileQueryFlags detailsField;
        
        private bool searchCaseInsensitiveField;
        
        private bool searchCaseInsensitiveFieldSpecified;
        
        private string[] matchPatternField;
        
        private bool sortFoldersFirstField;
        
        private bool sortFoldersFirstFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("query", Order=0)]
        public FileQuery[] query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FileQueryFlags details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool searchCaseInsensitive {
            get {
                return this.searchCaseInsensitiveField;
            }
            set {
                this.searchCaseInsensitiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCaseInsensitiveSpecified {
            get {
                return this.searchCaseInsensitiveFieldSpecified;
            }
            set {
                this.searchCaseInsensitiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchPattern", Order=3)]
        public string[] matchPattern {
            get {
                return this.matchPatternField;
            }
            set {
                this.matchPatternField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool sortFoldersFirst {
            get {
                return this.sortFoldersFirstField;
            }
            set {
                this.sortFoldersFirstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortFoldersFirstSpecified {
            get {
                return this.sortFoldersFirstFieldSpecified;
            }
            set {
                this.sortFoldersFirstFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class FileQueryFlags : DynamicData {

        private bool fileTypeField;

        private bool fileSizeField;

        private bool modificationField;

        private bool fileOwnerField;
        
        private bool fileOwnerFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool fileOwner {
            get {
                return this.fileOwnerField;
            }
            set {
                this.fileOwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileOwnerSpecified {
            get {
                return this.fileOwnerFieldSpecified;
            }
            set {
                this.fileOwnerFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostConnectSpec : DynamicData {
        
        private string hostNameField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string sslThumbprintField;
        
        private string userNameField;
        
        private string passwordField;
        
        private ManagedObjectReference vmFolderField;
        
        private bool forceField;
        
        private string vimAccountNameField;
        
        private string vimAccountPasswordField;
        
        private string managementIpField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool portSpecified {
            get {
                return this.portFieldSpecified;
            }
            set {
                this.portFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference vmFolder {
            get {
                return this.vmFolderField;
            }
            set {
                this.vmFolderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string vimAccountName {
            get {
                return this.vimAccountNameField;
            }
            set {
                this.vimAccountNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string vimAccountPassword {
            get {
                return this.vimAccountPasswordField;
            }
            set {
                this.vimAccountPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string managementIp {
            get {
                return this.managementIpField;
            }
            set {
                this.managementIpField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostListSummaryQuickStats : DynamicData {
        
        private int overallCpuUsageField;
        
        private bool overallCpuUsageFieldSpecified;
        
        private int overallMemoryUsageField;
        
        private bool overallMemoryUsageFieldSpecified;
        
        private int distributedCpuFairnessField;
        
        private bool distributedCpuFairnessFieldSpecified;
        
        private int distributedMemoryFairnessField;
        
        private bool distributedMemoryFairnessFieldSpecified;
        
        private int uptimeField;
        
        private bool uptimeFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int overallCpuUsage {
            get {
                return this.overallCpuUsageField;
            }
            set {
                this.overallCpuUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallCpuUsageSpecified {
            get {
                return this.overallCpuUsageFieldSpecified;
            }
            set {
                this.overallCpuUsageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int overallMemoryUsage {
            get {
                return this.overallMemoryUsageField;
            }
            set {
                this.overallMemoryUsageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallMemoryUsageSpecified {
            get {
                return this.overallMemoryUsageFieldSpecified;
            }
            set {
                this.overallMemoryUsageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int distributedCpuFairness {
            get {
                return this.distributedCpuFairnessField;
            }
            set {
                this.distributedCpuFairnessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedCpuFairnessSpecified {
            get {
                return this.distributedCpuFairnessFieldSpecified;
            }
            set {
                this.distributedCpuFairnessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int distributedMemoryFairness {
            get {
                return this.distributedMemoryFairnessField;
            }
            set {
                this.distributedMemoryFairnessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool distributedMemoryFairnessSpecified {
            get {
                return this.distributedMemoryFairnessFieldSpecified;
            }
            set {
                this.distributedMemoryFairnessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int uptime {
            get {
                return this.uptimeField;
            }
            set {
                this.uptimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uptimeSpecified {
            get {
                return this.uptimeFieldSpecified;
            }
            set {
                this.uptimeFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class HostConfigSummary : DynamicData {
        
        private string nameField;
        
        private int portField;
        
        private string sslThumbprintField;
        
        private AboutInfo productField;
        
        private bool vmotionEnabledField;
        
        private bool faultToleranceEnabledField;
        
        private bool faultToleranceEnabledFieldSpecified;
        
        private HostFeatureVersionInfo[] featureVersionField;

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
        public int port {
            get {
                return this.portField;
            }
            set {
                this.portField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AboutInfo product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool vmotionEnabled {
            get {
                return this.vmotionEnabledField;
            }
            set {
                this.vmotionEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool faultToleranceEnabled {
            get {
                return this.faultToleranceEnabledField;
            }
            set {
                this.faultToleranceEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faultToleranceEnabledSpecified {
            get {
                return this.faultToleranceEnabledFieldSpecified;
            }
            set {
                this.faultToleranceEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("featureVersion", Order=6)]
        public HostFeatureVersionInfo[] featureVersion {
            get {
                return this.featureVersionField;
            }
            set {
                this.featureVersionField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="urn:vim25")]
    public partial class AboutInfo : DynamicData {
        
        private string nameField;

        private string fullNameField;

        private string vendorField;
        
        private string versionField;
        
        private string buildField;
        
        private string localeVersionField;
        
        private string localeBuildField;
        
        private string osTypeField;
        
        private string productLineIdField;
        
        private string apiTypeField;
        
        private string apiVersionField;
        
        private string instanceUuidField;
        
        private string licenseProductNameField;
        
        private string licenseProductVersionField;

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
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string build {
            get {
                return this.buildField;
            }
            set {
                this.buildField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string localeVersion {
            get {
                return this.localeVersionField;
            }
            set {
                this.localeVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string localeBuild {
            get {
                return this.localeBuildField;
            }
            set {
                this.localeBuildField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string osType {
            get {
                return this.osTypeField;
            }
            set {
                this.osTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string productLineId {
            get {
                return this.productLineIdField;
            }
            set {
                this.productLineIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string apiType {
            get {
                return this.apiTypeField;
            }
            set {
                this.apiTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string apiVersion {
            get {
                return this.apiVersionField;
            }
            set {
                this.apiVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string licenseProductName {
            get {
                return this.licenseProductNameField;
            }
            set {
                this.licenseProductNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string licenseProductVersion {
            get {
                return this.licenseProductVersionField;
            }
            set {
                this.licenseProductVersionField = value;
            }
        }
    }
}
