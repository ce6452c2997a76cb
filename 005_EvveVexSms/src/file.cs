namespace EvveVex.Sms {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostHardwareStatusInfo : DynamicData {
        
        private HostHardwareElementInfo[] memoryStatusInfoField;
        
        private HostHardwareElementInfo[] cpuStatusInfoField;
        
        private HostStorageElementInfo[] storageStatusInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("memoryStatusInfo", Order=0)]
        public HostHardwareElementInfo[] memoryStatusInfo {
            get {
                return this.memoryStatusInfoField;
            }
            set {
                this.memoryStatusInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuStatusInfo", Order=1)]
        public HostHardwareElementInfo[] cpuStatusInfo {
            get {
                return this.cpuStatusInfoField;
            }
            set {
                this.cpuStatusInfoField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostSystemHealthInfo : DynamicData {
        
        private HostNumericSensorInfo[] numericSensorInfoField;

        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HealthSystemRuntime : DynamicData {
        
        private HostSystemHealthInfo systemHealthInfoField;
        
        private HostHardwareStatusInfo hardwareStatusInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostSystemHealthInfo systemHealthInfo {
            get {
                return this.systemHealthInfoField;
            }
            set {
                this.systemHealthInfoField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostRuntimeInfo : DynamicData {
        
        private HostSystemConnectionState connectionStateField;
        
        private HostSystemPowerState powerStateField;
        
        private string standbyModeField;
        
        private bool inMaintenanceModeField;
        
        private System.DateTime bootTimeField;
        
        private bool bootTimeFieldSpecified;
        
        private HealthSystemRuntime healthSystemRuntimeField;
        
        private HostTpmDigestInfo[] tpmPcrValuesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostSystemConnectionState connectionState {
            get {
                return this.connectionStateField;
            }
            set {
                this.connectionStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostSystemPowerState powerState {
            get {
                return this.powerStateField;
            }
            set {
                this.powerStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string standbyMode {
            get {
                return this.standbyModeField;
            }
            set {
                this.standbyModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool inMaintenanceMode {
            get {
                return this.inMaintenanceModeField;
            }
            set {
                this.inMaintenanceModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime bootTime {
            get {
                return this.bootTimeField;
            }
            set {
                this.bootTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootTimeSpecified {
            get {
                return this.bootTimeFieldSpecified;
            }
            set {
                this.bootTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HealthSystemRuntime healthSystemRuntime {
            get {
                return this.healthSystemRuntimeField;
            }
            set {
                this.healthSystemRuntimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tpmPcrValues", Order=6)]
        public HostTpmDigestInfo[] tpmPcrValues {
            get {
                return this.tpmPcrValuesField;
            }
            set {
                this.tpmPcrValuesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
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
        public string cpuModel {
            get {
                return this.cpuModelField;
            }
            set {
                this.cpuModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int cpuMhz {
            get {
                return this.cpuMhzField;
            }
            set {
                this.cpuMhzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public short numCpuPkgs {
            get {
                return this.numCpuPkgsField;
            }
            set {
                this.numCpuPkgsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public short numCpuCores {
            get {
                return this.numCpuCoresField;
            }
            set {
                this.numCpuCoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public short numCpuThreads {
            get {
                return this.numCpuThreadsField;
            }
            set {
                this.numCpuThreadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int numNics {
            get {
                return this.numNicsField;
            }
            set {
                this.numNicsField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostHardwareSummary hardware {
            get {
                return this.hardwareField;
            }
            set {
                this.hardwareField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostConfigSummary config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public HostListSummaryQuickStats quickStats {
            get {
                return this.quickStatsField;
            }
            set {
                this.quickStatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool rebootRequired {
            get {
                return this.rebootRequiredField;
            }
            set {
                this.rebootRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customValue", Order=7)]
        public CustomFieldValue[] customValue {
            get {
                return this.customValueField;
            }
            set {
                this.customValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string managementServerIp {
            get {
                return this.managementServerIpField;
            }
            set {
                this.managementServerIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string maxEVCModeKey {
            get {
                return this.maxEVCModeKeyField;
            }
            set {
                this.maxEVCModeKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string currentEVCModeKey {
            get {
                return this.currentEVCModeKeyField;
            }
            set {
                this.currentEVCModeKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostConnectInfo : DynamicData {
        
        private string serverIpField;
        
        private HostListSummary hostField;
        
        private VirtualMachineSummary[] vmField;
        
        private bool vimAccountNameRequiredField;
        
        private bool vimAccountNameRequiredFieldSpecified;
        
        private bool clusterSupportedField;
        
        private bool clusterSupportedFieldSpecified;
        
        private HostConnectInfoNetworkInfo[] networkField;
        
        private HostDatastoreConnectInfo[] datastoreField;
        
        private HostLicenseConnectInfo licenseField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string serverIp {
            get {
                return this.serverIpField;
            }
            set {
                this.serverIpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostListSummary host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vm", Order=2)]
        public VirtualMachineSummary[] vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool vimAccountNameRequired {
            get {
                return this.vimAccountNameRequiredField;
            }
            set {
                this.vimAccountNameRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vimAccountNameRequiredSpecified {
            get {
                return this.vimAccountNameRequiredFieldSpecified;
            }
            set {
                this.vimAccountNameRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool clusterSupported {
            get {
                return this.clusterSupportedField;
            }
            set {
                this.clusterSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clusterSupportedSpecified {
            get {
                return this.clusterSupportedFieldSpecified;
            }
            set {
                this.clusterSupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("network", Order=5)]
        public HostConnectInfoNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datastore", Order=6)]
        public HostDatastoreConnectInfo[] datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostLicenseConnectInfo license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostLicenseConnectInfo : DynamicData {
        
        private LicenseManagerLicenseInfo licenseField;
        
        private LicenseManagerEvaluationInfo evaluationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LicenseManagerLicenseInfo license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public LicenseManagerEvaluationInfo evaluation {
            get {
                return this.evaluationField;
            }
            set {
                this.evaluationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class LicenseManagerEvaluationInfo : DynamicData {
        
        private KeyAnyValue[] propertiesField;

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostConfigManager : DynamicData {
        
        private ManagedObjectReference cpuSchedulerField;
        
        private ManagedObjectReference datastoreSystemField;
        
        private ManagedObjectReference memoryManagerField;
        
        private ManagedObjectReference storageSystemField;
        
        private ManagedObjectReference networkSystemField;
        
        private ManagedObjectReference vmotionSystemField;
        
        private ManagedObjectReference virtualNicManagerField;
        
        private ManagedObjectReference serviceSystemField;
        
        private ManagedObjectReference firewallSystemField;
        
        private ManagedObjectReference advancedOptionField;
        
        private ManagedObjectReference diagnosticSystemField;
        
        private ManagedObjectReference autoStartManagerField;
        
        private ManagedObjectReference snmpSystemField;
        
        private ManagedObjectReference dateTimeSystemField;
        
        private ManagedObjectReference patchManagerField;
        
        private ManagedObjectReference bootDeviceSystemField;
        
        private ManagedObjectReference firmwareSystemField;
        
        private ManagedObjectReference healthStatusSystemField;
        
        private ManagedObjectReference pciPassthruSystemField;
        
        private ManagedObjectReference licenseManagerField;
        
        private ManagedObjectReference kernelModuleSystemField;
        
        private ManagedObjectReference authenticationManagerField;
        
        private ManagedObjectReference powerSystemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference cpuScheduler {
            get {
                return this.cpuSchedulerField;
            }
            set {
                this.cpuSchedulerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference datastoreSystem {
            get {
                return this.datastoreSystemField;
            }
            set {
                this.datastoreSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference memoryManager {
            get {
                return this.memoryManagerField;
            }
            set {
                this.memoryManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference storageSystem {
            get {
                return this.storageSystemField;
            }
            set {
                this.storageSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference networkSystem {
            get {
                return this.networkSystemField;
            }
            set {
                this.networkSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference vmotionSystem {
            get {
                return this.vmotionSystemField;
            }
            set {
                this.vmotionSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ManagedObjectReference virtualNicManager {
            get {
                return this.virtualNicManagerField;
            }
            set {
                this.virtualNicManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ManagedObjectReference serviceSystem {
            get {
                return this.serviceSystemField;
            }
            set {
                this.serviceSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ManagedObjectReference firewallSystem {
            get {
                return this.firewallSystemField;
            }
            set {
                this.firewallSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ManagedObjectReference advancedOption {
            get {
                return this.advancedOptionField;
            }
            set {
                this.advancedOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ManagedObjectReference diagnosticSystem {
            get {
                return this.diagnosticSystemField;
            }
            set {
                this.diagnosticSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ManagedObjectReference autoStartManager {
            get {
                return this.autoStartManagerField;
            }
            set {
                this.autoStartManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ManagedObjectReference snmpSystem {
            get {
                return this.snmpSystemField;
            }
            set {
                this.snmpSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ManagedObjectReference dateTimeSystem {
            get {
                return this.dateTimeSystemField;
            }
            set {
                this.dateTimeSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public ManagedObjectReference patchManager {
            get {
                return this.patchManagerField;
            }
            set {
                this.patchManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public ManagedObjectReference bootDeviceSystem {
            get {
                return this.bootDeviceSystemField;
            }
            set {
                this.bootDeviceSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public ManagedObjectReference firmwareSystem {
            get {
                return this.firmwareSystemField;
            }
            set {
                this.firmwareSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public ManagedObjectReference healthStatusSystem {
            get {
                return this.healthStatusSystemField;
            }
            set {
                this.healthStatusSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public ManagedObjectReference pciPassthruSystem {
            get {
                return this.pciPassthruSystemField;
            }
            set {
                this.pciPassthruSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public ManagedObjectReference licenseManager {
            get {
                return this.licenseManagerField;
            }
            set {
                this.licenseManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public ManagedObjectReference kernelModuleSystem {
            get {
                return this.kernelModuleSystemField;
            }
            set {
                this.kernelModuleSystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public ManagedObjectReference authenticationManager {
            get {
                return this.authenticationManagerField;
            }
            set {
                this.authenticationManagerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public ManagedObjectReference powerSystem {
            get {
                return this.powerSystemField;
            }
            set {
                this.powerSystemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PowerSystemInfo : DynamicData {
        
        private HostPowerPolicy currentPolicyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostPowerPolicy currentPolicy {
            get {
                return this.currentPolicyField;
            }
            set {
                this.currentPolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PowerSystemCapability : DynamicData {
        
        private HostPowerPolicy[] availablePolicyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("availablePolicy", Order=0)]
        public HostPowerPolicy[] availablePolicy {
            get {
                return this.availablePolicyField;
            }
            set {
                this.availablePolicyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostSslThumbprintInfo : DynamicData {
        
        private string principalField;
        
        private string[] sslThumbprintsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string principal {
            get {
                return this.principalField;
            }
            set {
                this.principalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sslThumbprints", Order=1)]
        public string[] sslThumbprints {
            get {
                return this.sslThumbprintsField;
            }
            set {
                this.sslThumbprintsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostIpmiInfo : DynamicData {
        
        private string bmcIpAddressField;
        
        private string bmcMacAddressField;
        
        private string loginField;
        
        private string passwordField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string bmcIpAddress {
            get {
                return this.bmcIpAddressField;
            }
            set {
                this.bmcIpAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string bmcMacAddress {
            get {
                return this.bmcMacAddressField;
            }
            set {
                this.bmcMacAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostFlagInfo : DynamicData {
        
        private bool backgroundSnapshotsEnabledField;
        
        private bool backgroundSnapshotsEnabledFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool backgroundSnapshotsEnabled {
            get {
                return this.backgroundSnapshotsEnabledField;
            }
            set {
                this.backgroundSnapshotsEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backgroundSnapshotsEnabledSpecified {
            get {
                return this.backgroundSnapshotsEnabledFieldSpecified;
            }
            set {
                this.backgroundSnapshotsEnabledFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostDateTimeInfo : DynamicData {
        
        private HostDateTimeSystemTimeZone timeZoneField;
        
        private HostNtpConfig ntpConfigField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostDateTimeSystemTimeZone timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostNtpConfig ntpConfig {
            get {
                return this.ntpConfigField;
            }
            set {
                this.ntpConfigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostFirewallInfo : DynamicData {
        
        private HostFirewallDefaultPolicy defaultPolicyField;
        
        private HostFirewallRuleset[] rulesetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostFirewallDefaultPolicy defaultPolicy {
            get {
                return this.defaultPolicyField;
            }
            set {
                this.defaultPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ruleset", Order=1)]
        public HostFirewallRuleset[] ruleset {
            get {
                return this.rulesetField;
            }
            set {
                this.rulesetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostServiceInfo : DynamicData {
        
        private HostService[] serviceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("service", Order=0)]
        public HostService[] service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostDatastoreSystemCapabilities : DynamicData {
        
        private bool nfsMountCreationRequiredField;
        
        private bool nfsMountCreationSupportedField;
        
        private bool localDatastoreSupportedField;
        
        private bool vmfsExtentExpansionSupportedField;
        
        private bool vmfsExtentExpansionSupportedFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool nfsMountCreationRequired {
            get {
                return this.nfsMountCreationRequiredField;
            }
            set {
                this.nfsMountCreationRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool nfsMountCreationSupported {
            get {
                return this.nfsMountCreationSupportedField;
            }
            set {
                this.nfsMountCreationSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool localDatastoreSupported {
            get {
                return this.localDatastoreSupportedField;
            }
            set {
                this.localDatastoreSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool vmfsExtentExpansionSupported {
            get {
                return this.vmfsExtentExpansionSupportedField;
            }
            set {
                this.vmfsExtentExpansionSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmfsExtentExpansionSupportedSpecified {
            get {
                return this.vmfsExtentExpansionSupportedFieldSpecified;
            }
            set {
                this.vmfsExtentExpansionSupportedFieldSpecified = value;
            }
        }
    }
}
