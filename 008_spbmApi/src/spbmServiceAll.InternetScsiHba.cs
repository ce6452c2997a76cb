namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [XmlInclude(typeof(spbmApi.HostSerialAttachedHba))]
    [XmlInclude(typeof(spbmApi.HostParallelScsiHba))]
    [XmlInclude(typeof(spbmApi.HostFibreChannelOverEthernetHba))]
    [XmlInclude(typeof(spbmApi.HostInternetScsiHba))]
    [XmlInclude(typeof(spbmApi.HostBlockHba))]
    [XmlInclude(typeof(spbmApi.HostFibreChannelHba))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
    public class HostHostBusAdapter : DynamicData {
        
        private string keyField;
        
        private string deviceField;
        
        private int busField;
        
        private string statusField;
        
        private string modelField;
        
        private string driverField;
        
        private string pciField;
        
        [XmlElement(Order=0)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public int bus {
            get {
                return this.busField;
            }
            set {
                this.busField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public string driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [XmlElement(Order=6)]
        public string pci {
            get {
                return this.pciField;
            }
            set {
                this.pciField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
    public class HostInternetScsiHba : HostHostBusAdapter {
        
        private bool isSoftwareBasedField;
        
        private bool canBeDisabledField;
        
        private bool canBeDisabledFieldSpecified;
        
        private HostInternetScsiHbaNetworkBindingSupportType networkBindingSupportField;
        
        private bool networkBindingSupportFieldSpecified;
        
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
        
        [XmlElement(Order=0)]
        public bool isSoftwareBased {
            get {
                return this.isSoftwareBasedField;
            }
            set {
                this.isSoftwareBasedField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public bool canBeDisabled {
            get {
                return this.canBeDisabledField;
            }
            set {
                this.canBeDisabledField = value;
            }
        }
        
        [XmlIgnore()]
        public bool canBeDisabledSpecified {
            get {
                return this.canBeDisabledFieldSpecified;
            }
            set {
                this.canBeDisabledFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public HostInternetScsiHbaNetworkBindingSupportType networkBindingSupport {
            get {
                return this.networkBindingSupportField;
            }
            set {
                this.networkBindingSupportField = value;
            }
        }
        
        [XmlIgnore()]
        public bool networkBindingSupportSpecified {
            get {
                return this.networkBindingSupportFieldSpecified;
            }
            set {
                this.networkBindingSupportFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public HostInternetScsiHbaDiscoveryCapabilities discoveryCapabilities {
            get {
                return this.discoveryCapabilitiesField;
            }
            set {
                this.discoveryCapabilitiesField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public HostInternetScsiHbaDiscoveryProperties discoveryProperties {
            get {
                return this.discoveryPropertiesField;
            }
            set {
                this.discoveryPropertiesField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public HostInternetScsiHbaAuthenticationCapabilities authenticationCapabilities {
            get {
                return this.authenticationCapabilitiesField;
            }
            set {
                this.authenticationCapabilitiesField = value;
            }
        }
        
        [XmlElement(Order=6)]
        public HostInternetScsiHbaAuthenticationProperties authenticationProperties {
            get {
                return this.authenticationPropertiesField;
            }
            set {
                this.authenticationPropertiesField = value;
            }
        }
        
        [XmlElement(Order=7)]
        public HostInternetScsiHbaDigestCapabilities digestCapabilities {
            get {
                return this.digestCapabilitiesField;
            }
            set {
                this.digestCapabilitiesField = value;
            }
        }
        
        [XmlElement(Order=8)]
        public HostInternetScsiHbaDigestProperties digestProperties {
            get {
                return this.digestPropertiesField;
            }
            set {
                this.digestPropertiesField = value;
            }
        }
        
        [XmlElement(Order=9)]
        public HostInternetScsiHbaIPCapabilities ipCapabilities {
            get {
                return this.ipCapabilitiesField;
            }
            set {
                this.ipCapabilitiesField = value;
            }
        }
        
        [XmlElement(Order=10)]
        public HostInternetScsiHbaIPProperties ipProperties {
            get {
                return this.ipPropertiesField;
            }
            set {
                this.ipPropertiesField = value;
            }
        }
        
        [XmlElement("supportedAdvancedOptions", Order=11)]
        public OptionDef[] supportedAdvancedOptions {
            get {
                return this.supportedAdvancedOptionsField;
            }
            set {
                this.supportedAdvancedOptionsField = value;
            }
        }
        
        [XmlElement("advancedOptions", Order=12)]
        public HostInternetScsiHbaParamValue[] advancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }
        
        [XmlElement(Order=13)]
        public string iScsiName {
            get {
                return this.iScsiNameField;
            }
            set {
                this.iScsiNameField = value;
            }
        }
        
        [XmlElement(Order=14)]
        public string iScsiAlias {
            get {
                return this.iScsiAliasField;
            }
            set {
                this.iScsiAliasField = value;
            }
        }
        
        [XmlElement("configuredSendTarget", Order=15)]
        public HostInternetScsiHbaSendTarget[] configuredSendTarget {
            get {
                return this.configuredSendTargetField;
            }
            set {
                this.configuredSendTargetField = value;
            }
        }
        
        [XmlElement("configuredStaticTarget", Order=16)]
        public HostInternetScsiHbaStaticTarget[] configuredStaticTarget {
            get {
                return this.configuredStaticTargetField;
            }
            set {
                this.configuredStaticTargetField = value;
            }
        }
        
        [XmlElement(Order=17)]
        public int maxSpeedMb {
            get {
                return this.maxSpeedMbField;
            }
            set {
                this.maxSpeedMbField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxSpeedMbSpecified {
            get {
                return this.maxSpeedMbFieldSpecified;
            }
            set {
                this.maxSpeedMbFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=18)]
        public int currentSpeedMb {
            get {
                return this.currentSpeedMbField;
            }
            set {
                this.currentSpeedMbField = value;
            }
        }
        
        [XmlIgnore()]
        public bool currentSpeedMbSpecified {
            get {
                return this.currentSpeedMbFieldSpecified;
            }
            set {
                this.currentSpeedMbFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDiscoveryCapabilities : DynamicData {
        
        private bool iSnsDiscoverySettableField;
        
        private bool slpDiscoverySettableField;
        
        private bool staticTargetDiscoverySettableField;
        
        private bool sendTargetsDiscoverySettableField;
        
        [XmlElement(Order=0)]
        public bool iSnsDiscoverySettable {
            get {
                return this.iSnsDiscoverySettableField;
            }
            set {
                this.iSnsDiscoverySettableField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public bool slpDiscoverySettable {
            get {
                return this.slpDiscoverySettableField;
            }
            set {
                this.slpDiscoverySettableField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public bool staticTargetDiscoverySettable {
            get {
                return this.staticTargetDiscoverySettableField;
            }
            set {
                this.staticTargetDiscoverySettableField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool sendTargetsDiscoverySettable {
            get {
                return this.sendTargetsDiscoverySettableField;
            }
            set {
                this.sendTargetsDiscoverySettableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDiscoveryProperties : DynamicData {
        
        private bool iSnsDiscoveryEnabledField;
        
        private string iSnsDiscoveryMethodField;
        
        private string iSnsHostField;
        
        private bool slpDiscoveryEnabledField;
        
        private string slpDiscoveryMethodField;
        
        private string slpHostField;
        
        private bool staticTargetDiscoveryEnabledField;
        
        private bool sendTargetsDiscoveryEnabledField;
        
        [XmlElement(Order=0)]
        public bool iSnsDiscoveryEnabled {
            get {
                return this.iSnsDiscoveryEnabledField;
            }
            set {
                this.iSnsDiscoveryEnabledField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string iSnsDiscoveryMethod {
            get {
                return this.iSnsDiscoveryMethodField;
            }
            set {
                this.iSnsDiscoveryMethodField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string iSnsHost {
            get {
                return this.iSnsHostField;
            }
            set {
                this.iSnsHostField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool slpDiscoveryEnabled {
            get {
                return this.slpDiscoveryEnabledField;
            }
            set {
                this.slpDiscoveryEnabledField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public string slpDiscoveryMethod {
            get {
                return this.slpDiscoveryMethodField;
            }
            set {
                this.slpDiscoveryMethodField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public string slpHost {
            get {
                return this.slpHostField;
            }
            set {
                this.slpHostField = value;
            }
        }
        
        [XmlElement(Order=6)]
        public bool staticTargetDiscoveryEnabled {
            get {
                return this.staticTargetDiscoveryEnabledField;
            }
            set {
                this.staticTargetDiscoveryEnabledField = value;
            }
        }
        
        [XmlElement(Order=7)]
        public bool sendTargetsDiscoveryEnabled {
            get {
                return this.sendTargetsDiscoveryEnabledField;
            }
            set {
                this.sendTargetsDiscoveryEnabledField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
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
        
        [XmlElement(Order=0)]
        public bool chapAuthSettable {
            get {
                return this.chapAuthSettableField;
            }
            set {
                this.chapAuthSettableField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public bool krb5AuthSettable {
            get {
                return this.krb5AuthSettableField;
            }
            set {
                this.krb5AuthSettableField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public bool srpAuthSettable {
            get {
                return this.srpAuthSettableField;
            }
            set {
                this.srpAuthSettableField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool spkmAuthSettable {
            get {
                return this.spkmAuthSettableField;
            }
            set {
                this.spkmAuthSettableField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public bool mutualChapSettable {
            get {
                return this.mutualChapSettableField;
            }
            set {
                this.mutualChapSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool mutualChapSettableSpecified {
            get {
                return this.mutualChapSettableFieldSpecified;
            }
            set {
                this.mutualChapSettableFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=5)]
        public bool targetChapSettable {
            get {
                return this.targetChapSettableField;
            }
            set {
                this.targetChapSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool targetChapSettableSpecified {
            get {
                return this.targetChapSettableFieldSpecified;
            }
            set {
                this.targetChapSettableFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=6)]
        public bool targetMutualChapSettable {
            get {
                return this.targetMutualChapSettableField;
            }
            set {
                this.targetMutualChapSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool targetMutualChapSettableSpecified {
            get {
                return this.targetMutualChapSettableFieldSpecified;
            }
            set {
                this.targetMutualChapSettableFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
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
        
        [XmlElement(Order=0)]
        public bool chapAuthEnabled {
            get {
                return this.chapAuthEnabledField;
            }
            set {
                this.chapAuthEnabledField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public string chapName {
            get {
                return this.chapNameField;
            }
            set {
                this.chapNameField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string chapSecret {
            get {
                return this.chapSecretField;
            }
            set {
                this.chapSecretField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public string chapAuthenticationType {
            get {
                return this.chapAuthenticationTypeField;
            }
            set {
                this.chapAuthenticationTypeField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public bool chapInherited {
            get {
                return this.chapInheritedField;
            }
            set {
                this.chapInheritedField = value;
            }
        }
        
        [XmlIgnore()]
        public bool chapInheritedSpecified {
            get {
                return this.chapInheritedFieldSpecified;
            }
            set {
                this.chapInheritedFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=5)]
        public string mutualChapName {
            get {
                return this.mutualChapNameField;
            }
            set {
                this.mutualChapNameField = value;
            }
        }
        
        [XmlElement(Order=6)]
        public string mutualChapSecret {
            get {
                return this.mutualChapSecretField;
            }
            set {
                this.mutualChapSecretField = value;
            }
        }
        
        [XmlElement(Order=7)]
        public string mutualChapAuthenticationType {
            get {
                return this.mutualChapAuthenticationTypeField;
            }
            set {
                this.mutualChapAuthenticationTypeField = value;
            }
        }
        
        [XmlElement(Order=8)]
        public bool mutualChapInherited {
            get {
                return this.mutualChapInheritedField;
            }
            set {
                this.mutualChapInheritedField = value;
            }
        }
        
        [XmlIgnore()]
        public bool mutualChapInheritedSpecified {
            get {
                return this.mutualChapInheritedFieldSpecified;
            }
            set {
                this.mutualChapInheritedFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDigestCapabilities : DynamicData {
        
        private bool headerDigestSettableField;
        
        private bool headerDigestSettableFieldSpecified;
        
        private bool dataDigestSettableField;
        
        private bool dataDigestSettableFieldSpecified;
        
        private bool targetHeaderDigestSettableField;
        
        private bool targetHeaderDigestSettableFieldSpecified;
        
        private bool targetDataDigestSettableField;
        
        private bool targetDataDigestSettableFieldSpecified;
        
        [XmlElement(Order=0)]
        public bool headerDigestSettable {
            get {
                return this.headerDigestSettableField;
            }
            set {
                this.headerDigestSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool headerDigestSettableSpecified {
            get {
                return this.headerDigestSettableFieldSpecified;
            }
            set {
                this.headerDigestSettableFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=1)]
        public bool dataDigestSettable {
            get {
                return this.dataDigestSettableField;
            }
            set {
                this.dataDigestSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool dataDigestSettableSpecified {
            get {
                return this.dataDigestSettableFieldSpecified;
            }
            set {
                this.dataDigestSettableFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public bool targetHeaderDigestSettable {
            get {
                return this.targetHeaderDigestSettableField;
            }
            set {
                this.targetHeaderDigestSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool targetHeaderDigestSettableSpecified {
            get {
                return this.targetHeaderDigestSettableFieldSpecified;
            }
            set {
                this.targetHeaderDigestSettableFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool targetDataDigestSettable {
            get {
                return this.targetDataDigestSettableField;
            }
            set {
                this.targetDataDigestSettableField = value;
            }
        }
        
        [XmlIgnore()]
        public bool targetDataDigestSettableSpecified {
            get {
                return this.targetDataDigestSettableFieldSpecified;
            }
            set {
                this.targetDataDigestSettableFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="urn:vim25")]
    public class HostInternetScsiHbaDigestProperties : DynamicData {
        
        private string headerDigestTypeField;
        
        private bool headerDigestInheritedField;
        
        private bool headerDigestInheritedFieldSpecified;
        
        private string dataDigestTypeField;
        
        private bool dataDigestInheritedField;
        
        private bool dataDigestInheritedFieldSpecified;
        
        [XmlElement(Order=0)]
        public string headerDigestType {
            get {
                return this.headerDigestTypeField;
            }
            set {
                this.headerDigestTypeField = value;
            }
        }
        
        [XmlElement(Order=1)]
        public bool headerDigestInherited {
            get {
                return this.headerDigestInheritedField;
            }
            set {
                this.headerDigestInheritedField = value;
            }
        }
        
        [XmlIgnore()]
        public bool headerDigestInheritedSpecified {
            get {
                return this.headerDigestInheritedFieldSpecified;
            }
            set {
                this.headerDigestInheritedFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string dataDigestType {
            get {
                return this.dataDigestTypeField;
            }
            set {
                this.dataDigestTypeField = value;
            }
        }
        
        [XmlElement(Order=3)]
        public bool dataDigestInherited {
            get {
                return this.dataDigestInheritedField;
            }
            set {
                this.dataDigestInheritedField = value;
            }
        }
        
        [XmlIgnore()]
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
