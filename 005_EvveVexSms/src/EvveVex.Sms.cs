namespace EvveVex.Sms {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class DVSManagerDvsConfigTarget : DynamicData {
        
        private DistributedVirtualPortgroupInfo[] distributedVirtualPortgroupField;
        
        private DistributedVirtualSwitchInfo[] distributedVirtualSwitchField;
        
        [System.Xml.Serialization.XmlElementAttribute("distributedVirtualPortgroup", Order=0)]
        public DistributedVirtualPortgroupInfo[] distributedVirtualPortgroup {
            get {
                return this.distributedVirtualPortgroupField;
            }
            set {
                this.distributedVirtualPortgroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("distributedVirtualSwitch", Order=1)]
        public DistributedVirtualSwitchInfo[] distributedVirtualSwitch {
            get {
                return this.distributedVirtualSwitchField;
            }
            set {
                this.distributedVirtualSwitchField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class DVPortgroupConfigInfo : DynamicData {
        
        private string keyField;
        
        private string nameField;
        
        private int numPortsField;
        
        private ManagedObjectReference distributedVirtualSwitchField;
        
        private DVPortSetting defaultPortConfigField;
        
        private string descriptionField;
        
        private string typeField;
        
        private DVPortgroupPolicy policyField;
        
        private string portNameFormatField;
        
        private ManagedObjectReference[] scopeField;
        
        private DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfigField;
        
        private string configVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference distributedVirtualSwitch {
            get {
                return this.distributedVirtualSwitchField;
            }
            set {
                this.distributedVirtualSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DVPortSetting defaultPortConfig {
            get {
                return this.defaultPortConfigField;
            }
            set {
                this.defaultPortConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public DVPortgroupPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string portNameFormat {
            get {
                return this.portNameFormatField;
            }
            set {
                this.portNameFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("scope", Order=9)]
        public ManagedObjectReference[] scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vendorSpecificConfig", Order=10)]
        public DistributedVirtualSwitchKeyedOpaqueBlob[] vendorSpecificConfig {
            get {
                return this.vendorSpecificConfigField;
            }
            set {
                this.vendorSpecificConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasHostRecommendation : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private int drsRatingField;
        
        private bool drsRatingFieldSpecified;
        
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
        public int drsRating {
            get {
                return this.drsRatingField;
            }
            set {
                this.drsRatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drsRatingSpecified {
            get {
                return this.drsRatingFieldSpecified;
            }
            set {
                this.drsRatingFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasFailoverLevelAdvancedRuntimeInfoSlotInfo : DynamicData {
        
        private int numVcpusField;
        
        private int cpuMHzField;
        
        private int memoryMBField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numVcpus {
            get {
                return this.numVcpusField;
            }
            set {
                this.numVcpusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int cpuMHz {
            get {
                return this.cpuMHzField;
            }
            set {
                this.cpuMHzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int memoryMB {
            get {
                return this.memoryMBField;
            }
            set {
                this.memoryMBField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasAamHostInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasHostInfo : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasAamHostInfo : ClusterDasHostInfo {
        
        private ClusterDasAamNodeState[] hostDasStateField;
        
        private string[] primaryHostsField;
        
        [System.Xml.Serialization.XmlElementAttribute("hostDasState", Order=0)]
        public ClusterDasAamNodeState[] hostDasState {
            get {
                return this.hostDasStateField;
            }
            set {
                this.hostDasStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("primaryHosts", Order=1)]
        public string[] primaryHosts {
            get {
                return this.primaryHostsField;
            }
            set {
                this.primaryHostsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterDasFailoverLevelAdvancedRuntimeInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasAdvancedRuntimeInfo : DynamicData {
        
        private ClusterDasHostInfo dasHostInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDasHostInfo dasHostInfo {
            get {
                return this.dasHostInfoField;
            }
            set {
                this.dasHostInfoField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasFailoverLevelAdvancedRuntimeInfo : ClusterDasAdvancedRuntimeInfo {
        
        private ClusterDasFailoverLevelAdvancedRuntimeInfoSlotInfo slotInfoField;
        
        private int totalSlotsField;
        
        private int usedSlotsField;
        
        private int unreservedSlotsField;
        
        private int totalVmsField;
        
        private int totalHostsField;
        
        private int totalGoodHostsField;
        
        private ClusterDasFailoverLevelAdvancedRuntimeInfoHostSlots[] hostSlotsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDasFailoverLevelAdvancedRuntimeInfoSlotInfo slotInfo {
            get {
                return this.slotInfoField;
            }
            set {
                this.slotInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int totalSlots {
            get {
                return this.totalSlotsField;
            }
            set {
                this.totalSlotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int usedSlots {
            get {
                return this.usedSlotsField;
            }
            set {
                this.usedSlotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int unreservedSlots {
            get {
                return this.unreservedSlotsField;
            }
            set {
                this.unreservedSlotsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int totalVms {
            get {
                return this.totalVmsField;
            }
            set {
                this.totalVmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int totalHosts {
            get {
                return this.totalHostsField;
            }
            set {
                this.totalHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int totalGoodHosts {
            get {
                return this.totalGoodHostsField;
            }
            set {
                this.totalGoodHostsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostSlots", Order=7)]
        public ClusterDasFailoverLevelAdvancedRuntimeInfoHostSlots[] hostSlots {
            get {
                return this.hostSlotsField;
            }
            set {
                this.hostSlotsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterConfigSpec : DynamicData {
        
        private ClusterDasConfigInfo dasConfigField;
        
        private ClusterDasVmConfigSpec[] dasVmConfigSpecField;
        
        private ClusterDrsConfigInfo drsConfigField;
        
        private ClusterDrsVmConfigSpec[] drsVmConfigSpecField;
        
        private ClusterRuleSpec[] rulesSpecField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDasConfigInfo dasConfig {
            get {
                return this.dasConfigField;
            }
            set {
                this.dasConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dasVmConfigSpec", Order=1)]
        public ClusterDasVmConfigSpec[] dasVmConfigSpec {
            get {
                return this.dasVmConfigSpecField;
            }
            set {
                this.dasVmConfigSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClusterDrsConfigInfo drsConfig {
            get {
                return this.drsConfigField;
            }
            set {
                this.drsConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("drsVmConfigSpec", Order=3)]
        public ClusterDrsVmConfigSpec[] drsVmConfigSpec {
            get {
                return this.drsVmConfigSpecField;
            }
            set {
                this.drsVmConfigSpecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rulesSpec", Order=4)]
        public ClusterRuleSpec[] rulesSpec {
            get {
                return this.rulesSpecField;
            }
            set {
                this.rulesSpecField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasConfigInfo : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private string vmMonitoringField;
        
        private string hostMonitoringField;
        
        private int failoverLevelField;
        
        private bool failoverLevelFieldSpecified;
        
        private ClusterDasAdmissionControlPolicy admissionControlPolicyField;
        
        private bool admissionControlEnabledField;
        
        private bool admissionControlEnabledFieldSpecified;
        
        private ClusterDasVmSettings defaultVmSettingsField;
        
        private OptionValue[] optionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vmMonitoring {
            get {
                return this.vmMonitoringField;
            }
            set {
                this.vmMonitoringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string hostMonitoring {
            get {
                return this.hostMonitoringField;
            }
            set {
                this.hostMonitoringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int failoverLevel {
            get {
                return this.failoverLevelField;
            }
            set {
                this.failoverLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool failoverLevelSpecified {
            get {
                return this.failoverLevelFieldSpecified;
            }
            set {
                this.failoverLevelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ClusterDasAdmissionControlPolicy admissionControlPolicy {
            get {
                return this.admissionControlPolicyField;
            }
            set {
                this.admissionControlPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool admissionControlEnabled {
            get {
                return this.admissionControlEnabledField;
            }
            set {
                this.admissionControlEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool admissionControlEnabledSpecified {
            get {
                return this.admissionControlEnabledFieldSpecified;
            }
            set {
                this.admissionControlEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ClusterDasVmSettings defaultVmSettings {
            get {
                return this.defaultVmSettingsField;
            }
            set {
                this.defaultVmSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("option", Order=7)]
        public OptionValue[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterFailoverResourcesAdmissionControlPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterFailoverLevelAdmissionControlPolicy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterFailoverHostAdmissionControlPolicy))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDasAdmissionControlPolicy : DynamicData {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterFailoverResourcesAdmissionControlPolicy : ClusterDasAdmissionControlPolicy {
        
        private int cpuFailoverResourcesPercentField;
        
        private int memoryFailoverResourcesPercentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int cpuFailoverResourcesPercent {
            get {
                return this.cpuFailoverResourcesPercentField;
            }
            set {
                this.cpuFailoverResourcesPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int memoryFailoverResourcesPercent {
            get {
                return this.memoryFailoverResourcesPercentField;
            }
            set {
                this.memoryFailoverResourcesPercentField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterFailoverLevelAdmissionControlPolicy : ClusterDasAdmissionControlPolicy {
        
        private int failoverLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int failoverLevel {
            get {
                return this.failoverLevelField;
            }
            set {
                this.failoverLevelField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterFailoverHostAdmissionControlPolicy : ClusterDasAdmissionControlPolicy {
        
        private ManagedObjectReference[] failoverHostsField;
        
        [System.Xml.Serialization.XmlElementAttribute("failoverHosts", Order=0)]
        public ManagedObjectReference[] failoverHosts {
            get {
                return this.failoverHostsField;
            }
            set {
                this.failoverHostsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterDrsConfigInfo : DynamicData {
        
        private bool enabledField;
        
        private bool enabledFieldSpecified;
        
        private bool enableVmBehaviorOverridesField;
        
        private bool enableVmBehaviorOverridesFieldSpecified;
        
        private DrsBehavior defaultVmBehaviorField;
        
        private bool defaultVmBehaviorFieldSpecified;
        
        private int vmotionRateField;
        
        private bool vmotionRateFieldSpecified;
        
        private OptionValue[] optionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enabledSpecified {
            get {
                return this.enabledFieldSpecified;
            }
            set {
                this.enabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableVmBehaviorOverrides {
            get {
                return this.enableVmBehaviorOverridesField;
            }
            set {
                this.enableVmBehaviorOverridesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableVmBehaviorOverridesSpecified {
            get {
                return this.enableVmBehaviorOverridesFieldSpecified;
            }
            set {
                this.enableVmBehaviorOverridesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DrsBehavior defaultVmBehavior {
            get {
                return this.defaultVmBehaviorField;
            }
            set {
                this.defaultVmBehaviorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultVmBehaviorSpecified {
            get {
                return this.defaultVmBehaviorFieldSpecified;
            }
            set {
                this.defaultVmBehaviorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int vmotionRate {
            get {
                return this.vmotionRateField;
            }
            set {
                this.vmotionRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmotionRateSpecified {
            get {
                return this.vmotionRateFieldSpecified;
            }
            set {
                this.vmotionRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("option", Order=4)]
        public OptionValue[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class ClusterConfigInfo : DynamicData {
        
        private ClusterDasConfigInfo dasConfigField;
        
        private ClusterDasVmConfigInfo[] dasVmConfigField;
        
        private ClusterDrsConfigInfo drsConfigField;
        
        private ClusterDrsVmConfigInfo[] drsVmConfigField;
        
        private ClusterRuleInfo[] ruleField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterDasConfigInfo dasConfig {
            get {
                return this.dasConfigField;
            }
            set {
                this.dasConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dasVmConfig", Order=1)]
        public ClusterDasVmConfigInfo[] dasVmConfig {
            get {
                return this.dasVmConfigField;
            }
            set {
                this.dasVmConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClusterDrsConfigInfo drsConfig {
            get {
                return this.drsConfigField;
            }
            set {
                this.drsConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("drsVmConfig", Order=3)]
        public ClusterDrsVmConfigInfo[] drsVmConfig {
            get {
                return this.drsVmConfigField;
            }
            set {
                this.drsVmConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rule", Order=4)]
        public ClusterRuleInfo[] rule {
            get {
                return this.ruleField;
            }
            set {
                this.ruleField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlarmInfo))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class AlarmSpec : DynamicData {
        
        private string nameField;
        
        private string descriptionField;
        
        private bool enabledField;
        
        private AlarmExpression expressionField;
        
        private AlarmAction actionField;
        
        private int actionFrequencyField;
        
        private bool actionFrequencyFieldSpecified;
        
        private AlarmSetting settingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AlarmExpression expression {
            get {
                return this.expressionField;
            }
            set {
                this.expressionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AlarmAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int actionFrequency {
            get {
                return this.actionFrequencyField;
            }
            set {
                this.actionFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionFrequencySpecified {
            get {
                return this.actionFrequencyFieldSpecified;
            }
            set {
                this.actionFrequencyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AlarmSetting setting {
            get {
                return this.settingField;
            }
            set {
                this.settingField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class AlarmSetting : DynamicData {
        
        private int toleranceRangeField;
        
        private int reportingFrequencyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int toleranceRange {
            get {
                return this.toleranceRangeField;
            }
            set {
                this.toleranceRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int reportingFrequency {
            get {
                return this.reportingFrequencyField;
            }
            set {
                this.reportingFrequencyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class AlarmInfo : AlarmSpec {
        
        private string keyField;
        
        private ManagedObjectReference alarmField;
        
        private ManagedObjectReference entityField;
        
        private System.DateTime lastModifiedTimeField;
        
        private string lastModifiedUserField;
        
        private int creationEventIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference alarm {
            get {
                return this.alarmField;
            }
            set {
                this.alarmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime lastModifiedTime {
            get {
                return this.lastModifiedTimeField;
            }
            set {
                this.lastModifiedTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string lastModifiedUser {
            get {
                return this.lastModifiedUserField;
            }
            set {
                this.lastModifiedUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int creationEventId {
            get {
                return this.creationEventIdField;
            }
            set {
                this.creationEventIdField = value;
            }
        }
    }
}
