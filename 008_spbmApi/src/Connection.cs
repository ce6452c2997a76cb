namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostHardwareStatusInfo : DynamicData {
        
        private HostHardwareElementInfo[] memoryStatusInfoField;
        
        private HostHardwareElementInfo[] cpuStatusInfoField;
        
        private HostStorageElementInfo[] storageStatusInfoField;

        [System.Xml.Serialization.XmlElementAttribute("memoryStatusInfo", Order=0)]
        public HostHardwareElementInfo[] memoryStatusInfo {
            get {
                return this.memoryStatusInfoField;
            }
            set {
                this.memoryStatusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cpuStatusInfo", Order=1)]
        public HostHardwareElementInfo[] cpuStatusInfo {
            get {
                return this.cpuStatusInfoField;
            }
            set {
                this.cpuStatusInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("storageStatusInfo", Order=2)]
        public HostStorageElementInfo[] storageStatusInfo {
            get {
                return this.storageStatusInfoField;
            }
            set {
                this.storageStatusInfoField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostSystemHealthInfo : DynamicData {
        
        private HostNumericSensorInfo[] numericSensorInfoField;

        [System.Xml.Serialization.XmlElementAttribute("numericSensorInfo", Order=0)]
        public HostNumericSensorInfo[] numericSensorInfo {
            get {
                return this.numericSensorInfoField;
            }
            set {
                this.numericSensorInfoField = value;
            }
        }
    }

}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HealthSystemRuntime : DynamicData {
        
        private HostSystemHealthInfo systemHealthInfoField;
        
        private HostHardwareStatusInfo hardwareStatusInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostSystemHealthInfo systemHealthInfo {
            get {
                return this.systemHealthInfoField;
            }
            set {
                this.systemHealthInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostHardwareStatusInfo hardwareStatusInfo {
            get {
                return this.hardwareStatusInfoField;
            }
            set {
                this.hardwareStatusInfoField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClusterDasFdmHostState : DynamicData {
        
        private string stateField;
        
        private ManagedObjectReference stateReporterField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference stateReporter {
            get {
                return this.stateReporterField;
            }
            set {
                this.stateReporterField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostHardwareSummary : DynamicData {
        
        private string vendorField;
        
        private string modelField;
        
        private string uuidField;
        
        private HostSystemIdentificationInfo[] otherIdentifyingInfoField;
        
        private long memorySizeField;
        
        private string cpuModelField;
        
        private int cpuMhzField;
        
        private short numCpuPkgsField;
        
        private short numCpuCoresField;
        
        private short numCpuThreadsField;
        
        private int numNicsField;
        
        private int numHBAsField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("otherIdentifyingInfo", Order=3)]
        public HostSystemIdentificationInfo[] otherIdentifyingInfo {
            get {
                return this.otherIdentifyingInfoField;
            }
            set {
                this.otherIdentifyingInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public long memorySize {
            get {
                return this.memorySizeField;
            }
            set {
                this.memorySizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string cpuModel {
            get {
                return this.cpuModelField;
            }
            set {
                this.cpuModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int cpuMhz {
            get {
                return this.cpuMhzField;
            }
            set {
                this.cpuMhzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public short numCpuPkgs {
            get {
                return this.numCpuPkgsField;
            }
            set {
                this.numCpuPkgsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public short numCpuCores {
            get {
                return this.numCpuCoresField;
            }
            set {
                this.numCpuCoresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public short numCpuThreads {
            get {
                return this.numCpuThreadsField;
            }
            set {
                this.numCpuThreadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int numNics {
            get {
                return this.numNicsField;
            }
            set {
                this.numNicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int numHBAs {
            get {
                return this.numHBAsField;
            }
            set {
                this.numHBAsField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostListSummary : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private HostHardwareSummary hardwareField;
        
        private HostRuntimeInfo runtimeField;
        
        private HostConfigSummary configField;
        
        private HostListSummaryQuickStats quickStatsField;
        
        private ManagedEntityStatus overallStatusField;
        
        private bool rebootRequiredField;
        
        private CustomFieldValue[] customValueField;
        
        private string managementServerIpField;
        
        private string maxEVCModeKeyField;
        
        private string currentEVCModeKeyField;
        
        private HostListSummaryGatewaySummary gatewayField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostHardwareSummary hardware {
            get {
                return this.hardwareField;
            }
            set {
                this.hardwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostConfigSummary config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public HostListSummaryQuickStats quickStats {
            get {
                return this.quickStatsField;
            }
            set {
                this.quickStatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool rebootRequired {
            get {
                return this.rebootRequiredField;
            }
            set {
                this.rebootRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customValue", Order=7)]
        public CustomFieldValue[] customValue {
            get {
                return this.customValueField;
            }
            set {
                this.customValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string managementServerIp {
            get {
                return this.managementServerIpField;
            }
            set {
                this.managementServerIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string maxEVCModeKey {
            get {
                return this.maxEVCModeKeyField;
            }
            set {
                this.maxEVCModeKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string currentEVCModeKey {
            get {
                return this.currentEVCModeKeyField;
            }
            set {
                this.currentEVCModeKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public HostListSummaryGatewaySummary gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostConnectInfo : DynamicData {
        
        private string serverIpField;
        
        private bool inDasClusterField;
        
        private bool inDasClusterFieldSpecified;
        
        private HostListSummary hostField;
        
        private VirtualMachineSummary[] vmField;
        
        private bool vimAccountNameRequiredField;
        
        private bool vimAccountNameRequiredFieldSpecified;
        
        private bool clusterSupportedField;
        
        private bool clusterSupportedFieldSpecified;
        
        private HostConnectInfoNetworkInfo[] networkField;
        
        private HostDatastoreConnectInfo[] datastoreField;
        
        private HostLicenseConnectInfo licenseField;
        
        private HostCapability capabilityField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serverIp {
            get {
                return this.serverIpField;
            }
            set {
                this.serverIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool inDasCluster {
            get {
                return this.inDasClusterField;
            }
            set {
                this.inDasClusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inDasClusterSpecified {
            get {
                return this.inDasClusterFieldSpecified;
            }
            set {
                this.inDasClusterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostListSummary host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vm", Order=3)]
        public VirtualMachineSummary[] vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool vimAccountNameRequired {
            get {
                return this.vimAccountNameRequiredField;
            }
            set {
                this.vimAccountNameRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vimAccountNameRequiredSpecified {
            get {
                return this.vimAccountNameRequiredFieldSpecified;
            }
            set {
                this.vimAccountNameRequiredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool clusterSupported {
            get {
                return this.clusterSupportedField;
            }
            set {
                this.clusterSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clusterSupportedSpecified {
            get {
                return this.clusterSupportedFieldSpecified;
            }
            set {
                this.clusterSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("network", Order=6)]
        public HostConnectInfoNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("datastore", Order=7)]
        public HostDatastoreConnectInfo[] datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostLicenseConnectInfo license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostCapability capability {
            get {
                return this.capabilityField;
            }
            set {
                this.capabilityField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostLicenseConnectInfo : DynamicData {
        
        private LicenseManagerLicenseInfo licenseField;
        
        private LicenseManagerEvaluationInfo evaluationField;
        
        private HostLicensableResourceInfo resourceField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LicenseManagerLicenseInfo license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LicenseManagerEvaluationInfo evaluation {
            get {
                return this.evaluationField;
            }
            set {
                this.evaluationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostLicensableResourceInfo resource {
            get {
                return this.resourceField;
            }
            set {
                this.resourceField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseManagerEvaluationInfo : DynamicData {
        
        private KeyAnyValue[] propertiesField;

        [System.Xml.Serialization.XmlElementAttribute("properties", Order=0)]
        public KeyAnyValue[] properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
    }
}
namespace spbmApi {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostLicensableResourceInfo : DynamicData {
        
        private KeyAnyValue[] resourceField;

        [System.Xml.Serialization.XmlElementAttribute("resource", Order=0)]
        public KeyAnyValue[] resource {
            get {
                return this.resourceField;
            }
            set {
                this.resourceField = value;
            }
        }
    }
}
