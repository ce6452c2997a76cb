namespace EvveVex.Sms {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostIpConfigIpV6AddressConfiguration : DynamicData {
        private HostIpConfigIpV6Address[] ipV6AddressField;

        private bool autoConfigurationEnabledField;

        private bool autoConfigurationEnabledFieldSpecified;

        private bool dhcpV6EnabledField;

        private bool dhcpV6EnabledFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("ipV6Address", Order=0)]
        public HostIpConfigIpV6Address[] ipV6Address {
            get {
                return this.ipV6AddressField;
            }
            set {
                this.ipV6AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool autoConfigurationEnabled {
            get {
                return this.autoConfigurationEnabledField;
            }
            set {
                this.autoConfigurationEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoConfigurationEnabledSpecified {
            get {
                return this.autoConfigurationEnabledFieldSpecified;
            }
            set {
                this.autoConfigurationEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool dhcpV6Enabled {
            get {
                return this.dhcpV6EnabledField;
            }
            set {
                this.dhcpV6EnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpV6EnabledSpecified {
            get {
                return this.dhcpV6EnabledFieldSpecified;
            }
            set {
                this.dhcpV6EnabledFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicLinkInfo : DynamicData {
        private int speedMbField;

        private bool duplexField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int speedMb {
            get {
                return this.speedMbField;
            }
            set {
                this.speedMbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool duplex {
            get {
                return this.duplexField;
            }
            set {
                this.duplexField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicIpHint : PhysicalNicHint {
        private string ipSubnetField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ipSubnet {
            get {
                return this.ipSubnetField;
            }
            set {
                this.ipSubnetField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicNameHint))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysicalNicIpHint))]
    public class PhysicalNicHint : DynamicData {
        private int vlanIdField;

        private bool vlanIdFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                this.vlanIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanIdSpecified {
            get {
                return this.vlanIdFieldSpecified;
            }
            set {
                this.vlanIdFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicNameHint : PhysicalNicHint {
        private string networkField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicHintInfo : DynamicData {
        private string deviceField;

        private PhysicalNicIpHint[] subnetField;

        private PhysicalNicNameHint[] networkField;

        private PhysicalNicCdpInfo connectedSwitchPortField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("subnet", Order=1)]
        public PhysicalNicIpHint[] subnet {
            get {
                return this.subnetField;
            }
            set {
                this.subnetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("network", Order=2)]
        public PhysicalNicNameHint[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PhysicalNicCdpInfo connectedSwitchPort {
            get {
                return this.connectedSwitchPortField;
            }
            set {
                this.connectedSwitchPortField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicCdpInfo : DynamicData {
        private int cdpVersionField;

        private bool cdpVersionFieldSpecified;

        private int timeoutField;

        private bool timeoutFieldSpecified;

        private int ttlField;

        private bool ttlFieldSpecified;

        private int samplesField;

        private bool samplesFieldSpecified;

        private string devIdField;

        private string addressField;

        private string portIdField;

        private PhysicalNicCdpDeviceCapability deviceCapabilityField;

        private string softwareVersionField;

        private string hardwarePlatformField;

        private string ipPrefixField;

        private int ipPrefixLenField;

        private bool ipPrefixLenFieldSpecified;

        private int vlanField;

        private bool vlanFieldSpecified;

        private bool fullDuplexField;

        private bool fullDuplexFieldSpecified;

        private int mtuField;

        private bool mtuFieldSpecified;

        private string systemNameField;

        private string systemOIDField;

        private string mgmtAddrField;

        private string locationField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int cdpVersion {
            get {
                return this.cdpVersionField;
            }
            set {
                this.cdpVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdpVersionSpecified {
            get {
                return this.cdpVersionFieldSpecified;
            }
            set {
                this.cdpVersionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ttl {
            get {
                return this.ttlField;
            }
            set {
                this.ttlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ttlSpecified {
            get {
                return this.ttlFieldSpecified;
            }
            set {
                this.ttlFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int samples {
            get {
                return this.samplesField;
            }
            set {
                this.samplesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool samplesSpecified {
            get {
                return this.samplesFieldSpecified;
            }
            set {
                this.samplesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string devId {
            get {
                return this.devIdField;
            }
            set {
                this.devIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string portId {
            get {
                return this.portIdField;
            }
            set {
                this.portIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public PhysicalNicCdpDeviceCapability deviceCapability {
            get {
                return this.deviceCapabilityField;
            }
            set {
                this.deviceCapabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string softwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string hardwarePlatform {
            get {
                return this.hardwarePlatformField;
            }
            set {
                this.hardwarePlatformField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ipPrefix {
            get {
                return this.ipPrefixField;
            }
            set {
                this.ipPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int ipPrefixLen {
            get {
                return this.ipPrefixLenField;
            }
            set {
                this.ipPrefixLenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipPrefixLenSpecified {
            get {
                return this.ipPrefixLenFieldSpecified;
            }
            set {
                this.ipPrefixLenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int vlan {
            get {
                return this.vlanField;
            }
            set {
                this.vlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vlanSpecified {
            get {
                return this.vlanFieldSpecified;
            }
            set {
                this.vlanFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool fullDuplex {
            get {
                return this.fullDuplexField;
            }
            set {
                this.fullDuplexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fullDuplexSpecified {
            get {
                return this.fullDuplexFieldSpecified;
            }
            set {
                this.fullDuplexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int mtu {
            get {
                return this.mtuField;
            }
            set {
                this.mtuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSpecified {
            get {
                return this.mtuFieldSpecified;
            }
            set {
                this.mtuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string systemName {
            get {
                return this.systemNameField;
            }
            set {
                this.systemNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string systemOID {
            get {
                return this.systemOIDField;
            }
            set {
                this.systemOIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string mgmtAddr {
            get {
                return this.mgmtAddrField;
            }
            set {
                this.mgmtAddrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNicCdpDeviceCapability : DynamicData {
        private bool routerField;

        private bool transparentBridgeField;

        private bool sourceRouteBridgeField;

        private bool networkSwitchField;

        private bool hostField;

        private bool igmpEnabledField;

        private bool repeaterField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool router {
            get {
                return this.routerField;
            }
            set {
                this.routerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool transparentBridge {
            get {
                return this.transparentBridgeField;
            }
            set {
                this.transparentBridgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool sourceRouteBridge {
            get {
                return this.sourceRouteBridgeField;
            }
            set {
                this.sourceRouteBridgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool networkSwitch {
            get {
                return this.networkSwitchField;
            }
            set {
                this.networkSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool igmpEnabled {
            get {
                return this.igmpEnabledField;
            }
            set {
                this.igmpEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool repeater {
            get {
                return this.repeaterField;
            }
            set {
                this.repeaterField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class PhysicalNic : DynamicData {
        private string keyField;

        private string deviceField;

        private string pciField;

        private string driverField;

        private PhysicalNicLinkInfo linkSpeedField;

        private PhysicalNicLinkInfo[] validLinkSpecificationField;

        private PhysicalNicSpec specField;

        private bool wakeOnLanSupportedField;

        private string macField;

        private bool vmDirectPathGen2SupportedField;

        private bool vmDirectPathGen2SupportedFieldSpecified;

        private string vmDirectPathGen2SupportedModeField;

        private bool resourcePoolSchedulerAllowedField;

        private bool resourcePoolSchedulerAllowedFieldSpecified;

        private string[] resourcePoolSchedulerDisallowedReasonField;

        private bool autoNegotiateSupportedField;

        private bool autoNegotiateSupportedFieldSpecified;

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
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string pci {
            get {
                return this.pciField;
            }
            set {
                this.pciField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PhysicalNicLinkInfo linkSpeed {
            get {
                return this.linkSpeedField;
            }
            set {
                this.linkSpeedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("validLinkSpecification", Order=5)]
        public PhysicalNicLinkInfo[] validLinkSpecification {
            get {
                return this.validLinkSpecificationField;
            }
            set {
                this.validLinkSpecificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public PhysicalNicSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool wakeOnLanSupported {
            get {
                return this.wakeOnLanSupportedField;
            }
            set {
                this.wakeOnLanSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string mac {
            get {
                return this.macField;
            }
            set {
                this.macField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool vmDirectPathGen2Supported {
            get {
                return this.vmDirectPathGen2SupportedField;
            }
            set {
                this.vmDirectPathGen2SupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmDirectPathGen2SupportedSpecified {
            get {
                return this.vmDirectPathGen2SupportedFieldSpecified;
            }
            set {
                this.vmDirectPathGen2SupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string vmDirectPathGen2SupportedMode {
            get {
                return this.vmDirectPathGen2SupportedModeField;
            }
            set {
                this.vmDirectPathGen2SupportedModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool resourcePoolSchedulerAllowed {
            get {
                return this.resourcePoolSchedulerAllowedField;
            }
            set {
                this.resourcePoolSchedulerAllowedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resourcePoolSchedulerAllowedSpecified {
            get {
                return this.resourcePoolSchedulerAllowedFieldSpecified;
            }
            set {
                this.resourcePoolSchedulerAllowedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("resourcePoolSchedulerDisallowedReason", Order=12)]
        public string[] resourcePoolSchedulerDisallowedReason {
            get {
                return this.resourcePoolSchedulerDisallowedReasonField;
            }
            set {
                this.resourcePoolSchedulerDisallowedReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool autoNegotiateSupported {
            get {
                return this.autoNegotiateSupportedField;
            }
            set {
                this.autoNegotiateSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoNegotiateSupportedSpecified {
            get {
                return this.autoNegotiateSupportedFieldSpecified;
            }
            set {
                this.autoNegotiateSupportedFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPlugStoreTopologyAdapter : DynamicData {
        private string keyField;

        private string adapterField;

        private string[] pathField;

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
        public string adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("path", Order=2)]
        public string[] path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPlugStoreTopologyPath : DynamicData {
        private string keyField;

        private string nameField;

        private int channelNumberField;

        private bool channelNumberFieldSpecified;

        private int targetNumberField;

        private bool targetNumberFieldSpecified;

        private int lunNumberField;

        private bool lunNumberFieldSpecified;

        private string adapterField;

        private string targetField;

        private string deviceField;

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
        public int channelNumber {
            get {
                return this.channelNumberField;
            }
            set {
                this.channelNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool channelNumberSpecified {
            get {
                return this.channelNumberFieldSpecified;
            }
            set {
                this.channelNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int targetNumber {
            get {
                return this.targetNumberField;
            }
            set {
                this.targetNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool targetNumberSpecified {
            get {
                return this.targetNumberFieldSpecified;
            }
            set {
                this.targetNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int lunNumber {
            get {
                return this.lunNumberField;
            }
            set {
                this.lunNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lunNumberSpecified {
            get {
                return this.lunNumberFieldSpecified;
            }
            set {
                this.lunNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string adapter {
            get {
                return this.adapterField;
            }
            set {
                this.adapterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPlugStoreTopologyDevice : DynamicData {
        private string keyField;

        private string lunField;

        private string[] pathField;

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
        public string lun {
            get {
                return this.lunField;
            }
            set {
                this.lunField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("path", Order=2)]
        public string[] path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPlugStoreTopologyPlugin : DynamicData {
        private string keyField;

        private string nameField;

        private string[] deviceField;

        private string[] claimedPathField;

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
        
        [System.Xml.Serialization.XmlElementAttribute("device", Order=2)]
        public string[] device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("claimedPath", Order=3)]
        public string[] claimedPath {
            get {
                return this.claimedPathField;
            }
            set {
                this.claimedPathField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPlugStoreTopologyTarget : DynamicData {
        private string keyField;

        private HostTargetTransport transportField;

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
        public HostTargetTransport transport {
            get {
                return this.transportField;
            }
            set {
                this.transportField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPortGroupConfig : DynamicData {
        private string changeOperationField;

        private HostPortGroupSpec specField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string changeOperation {
            get {
                return this.changeOperationField;
            }
            set {
                this.changeOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostPortGroupSpec spec {
            get {
                return this.specField;
            }
            set {
                this.specField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostPortGroupSpec : DynamicData {
        private string nameField;

        private int vlanIdField;

        private string vswitchNameField;

        private HostNetworkPolicy policyField;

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
        public int vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                this.vlanIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vswitchName {
            get {
                return this.vswitchNameField;
            }
            set {
                this.vswitchNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostNetworkPolicy policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostNetworkPolicy : DynamicData {
        private HostNetworkSecurityPolicy securityField;

        private HostNicTeamingPolicy nicTeamingField;

        private HostNetOffloadCapabilities offloadPolicyField;

        private HostNetworkTrafficShapingPolicy shapingPolicyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostNetworkSecurityPolicy security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostNicTeamingPolicy nicTeaming {
            get {
                return this.nicTeamingField;
            }
            set {
                this.nicTeamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HostNetOffloadCapabilities offloadPolicy {
            get {
                return this.offloadPolicyField;
            }
            set {
                this.offloadPolicyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostNetworkTrafficShapingPolicy shapingPolicy {
            get {
                return this.shapingPolicyField;
            }
            set {
                this.shapingPolicyField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostNetworkSecurityPolicy : DynamicData {
        private bool allowPromiscuousField;

        private bool allowPromiscuousFieldSpecified;

        private bool macChangesField;

        private bool macChangesFieldSpecified;

        private bool forgedTransmitsField;

        private bool forgedTransmitsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allowPromiscuous {
            get {
                return this.allowPromiscuousField;
            }
            set {
                this.allowPromiscuousField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowPromiscuousSpecified {
            get {
                return this.allowPromiscuousFieldSpecified;
            }
            set {
                this.allowPromiscuousFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool macChanges {
            get {
                return this.macChangesField;
            }
            set {
                this.macChangesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool macChangesSpecified {
            get {
                return this.macChangesFieldSpecified;
            }
            set {
                this.macChangesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool forgedTransmits {
            get {
                return this.forgedTransmitsField;
            }
            set {
                this.forgedTransmitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forgedTransmitsSpecified {
            get {
                return this.forgedTransmitsFieldSpecified;
            }
            set {
                this.forgedTransmitsFieldSpecified = value;
            }
        }
    }
}
