namespace EvveVex.Sms {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostCpuPackage : DynamicData {
        
        private short indexField;
        
        private string vendorField;
        
        private long hzField;
        
        private long busHzField;
        
        private string descriptionField;
        
        private short[] threadIdField;
        
        private HostCpuIdInfo[] cpuFeatureField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public short index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long hz {
            get {
                return this.hzField;
            }
            set {
                this.hzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long busHz {
            get {
                return this.busHzField;
            }
            set {
                this.busHzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("threadId", Order=5)]
        public short[] threadId {
            get {
                return this.threadIdField;
            }
            set {
                this.threadIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuFeature", Order=6)]
        public HostCpuIdInfo[] cpuFeature {
            get {
                return this.cpuFeatureField;
            }
            set {
                this.cpuFeatureField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostNumaNode : DynamicData {
        
        private sbyte typeIdField;
        
        private short[] cpuIDField;
        
        private long memoryRangeBeginField;
        
        private long memoryRangeLengthField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public sbyte typeId {
            get {
                return this.typeIdField;
            }
            set {
                this.typeIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cpuID", Order=1)]
        public short[] cpuID {
            get {
                return this.cpuIDField;
            }
            set {
                this.cpuIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long memoryRangeBegin {
            get {
                return this.memoryRangeBeginField;
            }
            set {
                this.memoryRangeBeginField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long memoryRangeLength {
            get {
                return this.memoryRangeLengthField;
            }
            set {
                this.memoryRangeLengthField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostStorageElementInfo))]
    public class HostHardwareElementInfo : DynamicData {
        
        private string nameField;
        
        private ElementDescription statusField;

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
        public ElementDescription status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostStorageElementInfo : HostHardwareElementInfo {
        
        private HostStorageOperationalInfo[] operationalInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("operationalInfo", Order=0)]
        public HostStorageOperationalInfo[] operationalInfo {
            get {
                return this.operationalInfoField;
            }
            set {
                this.operationalInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostStorageOperationalInfo : DynamicData {
        
        private string propertyField;
        
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostInternetScsiHba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFibreChannelHba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostBlockHba))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostParallelScsiHba))]
    public class HostHostBusAdapter : DynamicData {
        
        private string keyField;
        
        private string deviceField;
        
        private int busField;
        
        private string statusField;
        
        private string modelField;
        
        private string driverField;
        
        private string pciField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bus {
            get {
                return this.busField;
            }
            set {
                this.busField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string pci {
            get {
                return this.pciField;
            }
            set {
                this.pciField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHba : HostHostBusAdapter {
        
        private bool isSoftwareBasedField;
        
        private HostInternetScsiHbaDiscoveryCapabilities discoveryCapabilitiesField;
        
        private HostInternetScsiHbaDiscoveryProperties discoveryPropertiesField;
        
        private HostInternetScsiHbaAuthenticationCapabilities authenticationCapabilitiesField;
        
        private HostInternetScsiHbaAuthenticationProperties authenticationPropertiesField;
        
        private HostInternetScsiHbaDigestCapabilities digestCapabilitiesField;
        
        private HostInternetScsiHbaDigestProperties digestPropertiesField;
        
        private HostInternetScsiHbaIPCapabilities ipCapabilitiesField;
        
        private HostInternetScsiHbaIPProperties ipPropertiesField;
        
        private OptionDef[] supportedAdvancedOptionsField;
        
        private HostInternetScsiHbaParamValue[] advancedOptionsField;
        
        private string iScsiNameField;
        
        private string iScsiAliasField;
        
        private HostInternetScsiHbaSendTarget[] configuredSendTargetField;
        
        private HostInternetScsiHbaStaticTarget[] configuredStaticTargetField;
        
        private int maxSpeedMbField;
        
        private bool maxSpeedMbFieldSpecified;
        
        private int currentSpeedMbField;
        
        private bool currentSpeedMbFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool isSoftwareBased {
            get {
                return this.isSoftwareBasedField;
            }
            set {
                this.isSoftwareBasedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostInternetScsiHbaDiscoveryCapabilities discoveryCapabilities {
            get {
                return this.discoveryCapabilitiesField;
            }
            set {
                this.discoveryCapabilitiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostInternetScsiHbaDiscoveryProperties discoveryProperties {
            get {
                return this.discoveryPropertiesField;
            }
            set {
                this.discoveryPropertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostInternetScsiHbaAuthenticationCapabilities authenticationCapabilities {
            get {
                return this.authenticationCapabilitiesField;
            }
            set {
                this.authenticationCapabilitiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public HostInternetScsiHbaAuthenticationProperties authenticationProperties {
            get {
                return this.authenticationPropertiesField;
            }
            set {
                this.authenticationPropertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public HostInternetScsiHbaDigestCapabilities digestCapabilities {
            get {
                return this.digestCapabilitiesField;
            }
            set {
                this.digestCapabilitiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostInternetScsiHbaDigestProperties digestProperties {
            get {
                return this.digestPropertiesField;
            }
            set {
                this.digestPropertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostInternetScsiHbaIPCapabilities ipCapabilities {
            get {
                return this.ipCapabilitiesField;
            }
            set {
                this.ipCapabilitiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostInternetScsiHbaIPProperties ipProperties {
            get {
                return this.ipPropertiesField;
            }
            set {
                this.ipPropertiesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedAdvancedOptions", Order=9)]
        public OptionDef[] supportedAdvancedOptions {
            get {
                return this.supportedAdvancedOptionsField;
            }
            set {
                this.supportedAdvancedOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("advancedOptions", Order=10)]
        public HostInternetScsiHbaParamValue[] advancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string iScsiName {
            get {
                return this.iScsiNameField;
            }
            set {
                this.iScsiNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string iScsiAlias {
            get {
                return this.iScsiAliasField;
            }
            set {
                this.iScsiAliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configuredSendTarget", Order=13)]
        public HostInternetScsiHbaSendTarget[] configuredSendTarget {
            get {
                return this.configuredSendTargetField;
            }
            set {
                this.configuredSendTargetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configuredStaticTarget", Order=14)]
        public HostInternetScsiHbaStaticTarget[] configuredStaticTarget {
            get {
                return this.configuredStaticTargetField;
            }
            set {
                this.configuredStaticTargetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int maxSpeedMb {
            get {
                return this.maxSpeedMbField;
            }
            set {
                this.maxSpeedMbField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSpeedMbSpecified {
            get {
                return this.maxSpeedMbFieldSpecified;
            }
            set {
                this.maxSpeedMbFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int currentSpeedMb {
            get {
                return this.currentSpeedMbField;
            }
            set {
                this.currentSpeedMbField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentSpeedMbSpecified {
            get {
                return this.currentSpeedMbFieldSpecified;
            }
            set {
                this.currentSpeedMbFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDiscoveryCapabilities : DynamicData {
        
        private bool iSnsDiscoverySettableField;
        
        private bool slpDiscoverySettableField;
        
        private bool staticTargetDiscoverySettableField;
        
        private bool sendTargetsDiscoverySettableField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool iSnsDiscoverySettable {
            get {
                return this.iSnsDiscoverySettableField;
            }
            set {
                this.iSnsDiscoverySettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool slpDiscoverySettable {
            get {
                return this.slpDiscoverySettableField;
            }
            set {
                this.slpDiscoverySettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool staticTargetDiscoverySettable {
            get {
                return this.staticTargetDiscoverySettableField;
            }
            set {
                this.staticTargetDiscoverySettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool sendTargetsDiscoverySettable {
            get {
                return this.sendTargetsDiscoverySettableField;
            }
            set {
                this.sendTargetsDiscoverySettableField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDiscoveryProperties : DynamicData {
        
        private bool iSnsDiscoveryEnabledField;
        
        private string iSnsDiscoveryMethodField;
        
        private string iSnsHostField;
        
        private bool slpDiscoveryEnabledField;
        
        private string slpDiscoveryMethodField;
        
        private string slpHostField;
        
        private bool staticTargetDiscoveryEnabledField;
        
        private bool sendTargetsDiscoveryEnabledField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool iSnsDiscoveryEnabled {
            get {
                return this.iSnsDiscoveryEnabledField;
            }
            set {
                this.iSnsDiscoveryEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string iSnsDiscoveryMethod {
            get {
                return this.iSnsDiscoveryMethodField;
            }
            set {
                this.iSnsDiscoveryMethodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string iSnsHost {
            get {
                return this.iSnsHostField;
            }
            set {
                this.iSnsHostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool slpDiscoveryEnabled {
            get {
                return this.slpDiscoveryEnabledField;
            }
            set {
                this.slpDiscoveryEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string slpDiscoveryMethod {
            get {
                return this.slpDiscoveryMethodField;
            }
            set {
                this.slpDiscoveryMethodField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string slpHost {
            get {
                return this.slpHostField;
            }
            set {
                this.slpHostField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool staticTargetDiscoveryEnabled {
            get {
                return this.staticTargetDiscoveryEnabledField;
            }
            set {
                this.staticTargetDiscoveryEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool sendTargetsDiscoveryEnabled {
            get {
                return this.sendTargetsDiscoveryEnabledField;
            }
            set {
                this.sendTargetsDiscoveryEnabledField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHbaAuthenticationCapabilities : DynamicData {
        
        private bool chapAuthSettableField;
        
        private bool krb5AuthSettableField;
        
        private bool srpAuthSettableField;
        
        private bool spkmAuthSettableField;
        
        private bool mutualChapSettableField;
        
        private bool mutualChapSettableFieldSpecified;
        
        private bool targetChapSettableField;
        
        private bool targetChapSettableFieldSpecified;
        
        private bool targetMutualChapSettableField;
        
        private bool targetMutualChapSettableFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool chapAuthSettable {
            get {
                return this.chapAuthSettableField;
            }
            set {
                this.chapAuthSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool krb5AuthSettable {
            get {
                return this.krb5AuthSettableField;
            }
            set {
                this.krb5AuthSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool srpAuthSettable {
            get {
                return this.srpAuthSettableField;
            }
            set {
                this.srpAuthSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool spkmAuthSettable {
            get {
                return this.spkmAuthSettableField;
            }
            set {
                this.spkmAuthSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool mutualChapSettable {
            get {
                return this.mutualChapSettableField;
            }
            set {
                this.mutualChapSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mutualChapSettableSpecified {
            get {
                return this.mutualChapSettableFieldSpecified;
            }
            set {
                this.mutualChapSettableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool targetChapSettable {
            get {
                return this.targetChapSettableField;
            }
            set {
                this.targetChapSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetChapSettableSpecified {
            get {
                return this.targetChapSettableFieldSpecified;
            }
            set {
                this.targetChapSettableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool targetMutualChapSettable {
            get {
                return this.targetMutualChapSettableField;
            }
            set {
                this.targetMutualChapSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetMutualChapSettableSpecified {
            get {
                return this.targetMutualChapSettableFieldSpecified;
            }
            set {
                this.targetMutualChapSettableFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHbaAuthenticationProperties : DynamicData {
        
        private bool chapAuthEnabledField;
        
        private string chapNameField;
        
        private string chapSecretField;
        
        private string chapAuthenticationTypeField;
        
        private bool chapInheritedField;
        
        private bool chapInheritedFieldSpecified;
        
        private string mutualChapNameField;
        
        private string mutualChapSecretField;
        
        private string mutualChapAuthenticationTypeField;
        
        private bool mutualChapInheritedField;
        
        private bool mutualChapInheritedFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool chapAuthEnabled {
            get {
                return this.chapAuthEnabledField;
            }
            set {
                this.chapAuthEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string chapName {
            get {
                return this.chapNameField;
            }
            set {
                this.chapNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string chapSecret {
            get {
                return this.chapSecretField;
            }
            set {
                this.chapSecretField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string chapAuthenticationType {
            get {
                return this.chapAuthenticationTypeField;
            }
            set {
                this.chapAuthenticationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool chapInherited {
            get {
                return this.chapInheritedField;
            }
            set {
                this.chapInheritedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chapInheritedSpecified {
            get {
                return this.chapInheritedFieldSpecified;
            }
            set {
                this.chapInheritedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string mutualChapName {
            get {
                return this.mutualChapNameField;
            }
            set {
                this.mutualChapNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string mutualChapSecret {
            get {
                return this.mutualChapSecretField;
            }
            set {
                this.mutualChapSecretField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string mutualChapAuthenticationType {
            get {
                return this.mutualChapAuthenticationTypeField;
            }
            set {
                this.mutualChapAuthenticationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool mutualChapInherited {
            get {
                return this.mutualChapInheritedField;
            }
            set {
                this.mutualChapInheritedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mutualChapInheritedSpecified {
            get {
                return this.mutualChapInheritedFieldSpecified;
            }
            set {
                this.mutualChapInheritedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDigestCapabilities : DynamicData {
        
        private bool headerDigestSettableField;
        
        private bool headerDigestSettableFieldSpecified;
        
        private bool dataDigestSettableField;
        
        private bool dataDigestSettableFieldSpecified;
        
        private bool targetHeaderDigestSettableField;
        
        private bool targetHeaderDigestSettableFieldSpecified;
        
        private bool targetDataDigestSettableField;
        
        private bool targetDataDigestSettableFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool headerDigestSettable {
            get {
                return this.headerDigestSettableField;
            }
            set {
                this.headerDigestSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool headerDigestSettableSpecified {
            get {
                return this.headerDigestSettableFieldSpecified;
            }
            set {
                this.headerDigestSettableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool dataDigestSettable {
            get {
                return this.dataDigestSettableField;
            }
            set {
                this.dataDigestSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataDigestSettableSpecified {
            get {
                return this.dataDigestSettableFieldSpecified;
            }
            set {
                this.dataDigestSettableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool targetHeaderDigestSettable {
            get {
                return this.targetHeaderDigestSettableField;
            }
            set {
                this.targetHeaderDigestSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetHeaderDigestSettableSpecified {
            get {
                return this.targetHeaderDigestSettableFieldSpecified;
            }
            set {
                this.targetHeaderDigestSettableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool targetDataDigestSettable {
            get {
                return this.targetDataDigestSettableField;
            }
            set {
                this.targetDataDigestSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetDataDigestSettableSpecified {
            get {
                return this.targetDataDigestSettableFieldSpecified;
            }
            set {
                this.targetDataDigestSettableFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDigestProperties : DynamicData {
        
        private string headerDigestTypeField;
        
        private bool headerDigestInheritedField;
        
        private bool headerDigestInheritedFieldSpecified;
        
        private string dataDigestTypeField;
        
        private bool dataDigestInheritedField;
        
        private bool dataDigestInheritedFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string headerDigestType {
            get {
                return this.headerDigestTypeField;
            }
            set {
                this.headerDigestTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool headerDigestInherited {
            get {
                return this.headerDigestInheritedField;
            }
            set {
                this.headerDigestInheritedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool headerDigestInheritedSpecified {
            get {
                return this.headerDigestInheritedFieldSpecified;
            }
            set {
                this.headerDigestInheritedFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string dataDigestType {
            get {
                return this.dataDigestTypeField;
            }
            set {
                this.dataDigestTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool dataDigestInherited {
            get {
                return this.dataDigestInheritedField;
            }
            set {
                this.dataDigestInheritedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataDigestInheritedSpecified {
            get {
                return this.dataDigestInheritedFieldSpecified;
            }
            set {
                this.dataDigestInheritedFieldSpecified = value;
            }
        }
    }
}
