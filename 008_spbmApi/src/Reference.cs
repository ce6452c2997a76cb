namespace spbmApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostInternetScsiHbaIPCapabilities : DynamicData {
        
        private bool addressSettableField;
        
        private bool ipConfigurationMethodSettableField;
        
        private bool subnetMaskSettableField;
        
        private bool defaultGatewaySettableField;
        
        private bool primaryDnsServerAddressSettableField;
        
        private bool alternateDnsServerAddressSettableField;
        
        private bool ipv6SupportedField;
        
        private bool ipv6SupportedFieldSpecified;
        
        private bool arpRedirectSettableField;
        
        private bool arpRedirectSettableFieldSpecified;
        
        private bool mtuSettableField;
        
        private bool mtuSettableFieldSpecified;
        
        private bool hostNameAsTargetAddressField;
        
        private bool hostNameAsTargetAddressFieldSpecified;
        
        private bool nameAliasSettableField;
        
        private bool nameAliasSettableFieldSpecified;
        
        private bool ipv4EnableSettableField;
        
        private bool ipv4EnableSettableFieldSpecified;
        
        private bool ipv6EnableSettableField;
        
        private bool ipv6EnableSettableFieldSpecified;
        
        private bool ipv6PrefixLengthSettableField;
        
        private bool ipv6PrefixLengthSettableFieldSpecified;
        
        private int ipv6PrefixLengthField;
        
        private bool ipv6PrefixLengthFieldSpecified;
        
        private bool ipv6DhcpConfigurationSettableField;
        
        private bool ipv6DhcpConfigurationSettableFieldSpecified;
        
        private bool ipv6LinkLocalAutoConfigurationSettableField;
        
        private bool ipv6LinkLocalAutoConfigurationSettableFieldSpecified;
        
        private bool ipv6RouterAdvertisementConfigurationSettableField;
        
        private bool ipv6RouterAdvertisementConfigurationSettableFieldSpecified;
        
        private bool ipv6DefaultGatewaySettableField;
        
        private bool ipv6DefaultGatewaySettableFieldSpecified;
        
        private int ipv6MaxStaticAddressesSupportedField;
        
        private bool ipv6MaxStaticAddressesSupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool addressSettable {
            get {
                return this.addressSettableField;
            }
            set {
                this.addressSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ipConfigurationMethodSettable {
            get {
                return this.ipConfigurationMethodSettableField;
            }
            set {
                this.ipConfigurationMethodSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool subnetMaskSettable {
            get {
                return this.subnetMaskSettableField;
            }
            set {
                this.subnetMaskSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool defaultGatewaySettable {
            get {
                return this.defaultGatewaySettableField;
            }
            set {
                this.defaultGatewaySettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool primaryDnsServerAddressSettable {
            get {
                return this.primaryDnsServerAddressSettableField;
            }
            set {
                this.primaryDnsServerAddressSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool alternateDnsServerAddressSettable {
            get {
                return this.alternateDnsServerAddressSettableField;
            }
            set {
                this.alternateDnsServerAddressSettableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool ipv6Supported {
            get {
                return this.ipv6SupportedField;
            }
            set {
                this.ipv6SupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6SupportedSpecified {
            get {
                return this.ipv6SupportedFieldSpecified;
            }
            set {
                this.ipv6SupportedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool arpRedirectSettable {
            get {
                return this.arpRedirectSettableField;
            }
            set {
                this.arpRedirectSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arpRedirectSettableSpecified {
            get {
                return this.arpRedirectSettableFieldSpecified;
            }
            set {
                this.arpRedirectSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool mtuSettable {
            get {
                return this.mtuSettableField;
            }
            set {
                this.mtuSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSettableSpecified {
            get {
                return this.mtuSettableFieldSpecified;
            }
            set {
                this.mtuSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool hostNameAsTargetAddress {
            get {
                return this.hostNameAsTargetAddressField;
            }
            set {
                this.hostNameAsTargetAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostNameAsTargetAddressSpecified {
            get {
                return this.hostNameAsTargetAddressFieldSpecified;
            }
            set {
                this.hostNameAsTargetAddressFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool nameAliasSettable {
            get {
                return this.nameAliasSettableField;
            }
            set {
                this.nameAliasSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nameAliasSettableSpecified {
            get {
                return this.nameAliasSettableFieldSpecified;
            }
            set {
                this.nameAliasSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool ipv4EnableSettable {
            get {
                return this.ipv4EnableSettableField;
            }
            set {
                this.ipv4EnableSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv4EnableSettableSpecified {
            get {
                return this.ipv4EnableSettableFieldSpecified;
            }
            set {
                this.ipv4EnableSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool ipv6EnableSettable {
            get {
                return this.ipv6EnableSettableField;
            }
            set {
                this.ipv6EnableSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6EnableSettableSpecified {
            get {
                return this.ipv6EnableSettableFieldSpecified;
            }
            set {
                this.ipv6EnableSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool ipv6PrefixLengthSettable {
            get {
                return this.ipv6PrefixLengthSettableField;
            }
            set {
                this.ipv6PrefixLengthSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6PrefixLengthSettableSpecified {
            get {
                return this.ipv6PrefixLengthSettableFieldSpecified;
            }
            set {
                this.ipv6PrefixLengthSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int ipv6PrefixLength {
            get {
                return this.ipv6PrefixLengthField;
            }
            set {
                this.ipv6PrefixLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6PrefixLengthSpecified {
            get {
                return this.ipv6PrefixLengthFieldSpecified;
            }
            set {
                this.ipv6PrefixLengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool ipv6DhcpConfigurationSettable {
            get {
                return this.ipv6DhcpConfigurationSettableField;
            }
            set {
                this.ipv6DhcpConfigurationSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6DhcpConfigurationSettableSpecified {
            get {
                return this.ipv6DhcpConfigurationSettableFieldSpecified;
            }
            set {
                this.ipv6DhcpConfigurationSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool ipv6LinkLocalAutoConfigurationSettable {
            get {
                return this.ipv6LinkLocalAutoConfigurationSettableField;
            }
            set {
                this.ipv6LinkLocalAutoConfigurationSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6LinkLocalAutoConfigurationSettableSpecified {
            get {
                return this.ipv6LinkLocalAutoConfigurationSettableFieldSpecified;
            }
            set {
                this.ipv6LinkLocalAutoConfigurationSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool ipv6RouterAdvertisementConfigurationSettable {
            get {
                return this.ipv6RouterAdvertisementConfigurationSettableField;
            }
            set {
                this.ipv6RouterAdvertisementConfigurationSettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6RouterAdvertisementConfigurationSettableSpecified {
            get {
                return this.ipv6RouterAdvertisementConfigurationSettableFieldSpecified;
            }
            set {
                this.ipv6RouterAdvertisementConfigurationSettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool ipv6DefaultGatewaySettable {
            get {
                return this.ipv6DefaultGatewaySettableField;
            }
            set {
                this.ipv6DefaultGatewaySettableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6DefaultGatewaySettableSpecified {
            get {
                return this.ipv6DefaultGatewaySettableFieldSpecified;
            }
            set {
                this.ipv6DefaultGatewaySettableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int ipv6MaxStaticAddressesSupported {
            get {
                return this.ipv6MaxStaticAddressesSupportedField;
            }
            set {
                this.ipv6MaxStaticAddressesSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6MaxStaticAddressesSupportedSpecified {
            get {
                return this.ipv6MaxStaticAddressesSupportedFieldSpecified;
            }
            set {
                this.ipv6MaxStaticAddressesSupportedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostInternetScsiHbaIPProperties : DynamicData {
        
        private string macField;
        
        private string addressField;
        
        private bool dhcpConfigurationEnabledField;
        
        private string subnetMaskField;
        
        private string defaultGatewayField;
        
        private string primaryDnsServerAddressField;
        
        private string alternateDnsServerAddressField;
        
        private string ipv6AddressField;
        
        private string ipv6SubnetMaskField;
        
        private string ipv6DefaultGatewayField;
        
        private bool arpRedirectEnabledField;
        
        private bool arpRedirectEnabledFieldSpecified;
        
        private int mtuField;
        
        private bool mtuFieldSpecified;
        
        private bool jumboFramesEnabledField;
        
        private bool jumboFramesEnabledFieldSpecified;
        
        private bool ipv4EnabledField;
        
        private bool ipv4EnabledFieldSpecified;
        
        private bool ipv6EnabledField;
        
        private bool ipv6EnabledFieldSpecified;
        
        private HostInternetScsiHbaIPv6Properties ipv6propertiesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string mac {
            get {
                return this.macField;
            }
            set {
                this.macField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool dhcpConfigurationEnabled {
            get {
                return this.dhcpConfigurationEnabledField;
            }
            set {
                this.dhcpConfigurationEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string subnetMask {
            get {
                return this.subnetMaskField;
            }
            set {
                this.subnetMaskField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string defaultGateway {
            get {
                return this.defaultGatewayField;
            }
            set {
                this.defaultGatewayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string primaryDnsServerAddress {
            get {
                return this.primaryDnsServerAddressField;
            }
            set {
                this.primaryDnsServerAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string alternateDnsServerAddress {
            get {
                return this.alternateDnsServerAddressField;
            }
            set {
                this.alternateDnsServerAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ipv6Address {
            get {
                return this.ipv6AddressField;
            }
            set {
                this.ipv6AddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ipv6SubnetMask {
            get {
                return this.ipv6SubnetMaskField;
            }
            set {
                this.ipv6SubnetMaskField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string ipv6DefaultGateway {
            get {
                return this.ipv6DefaultGatewayField;
            }
            set {
                this.ipv6DefaultGatewayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool arpRedirectEnabled {
            get {
                return this.arpRedirectEnabledField;
            }
            set {
                this.arpRedirectEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arpRedirectEnabledSpecified {
            get {
                return this.arpRedirectEnabledFieldSpecified;
            }
            set {
                this.arpRedirectEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int mtu {
            get {
                return this.mtuField;
            }
            set {
                this.mtuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mtuSpecified {
            get {
                return this.mtuFieldSpecified;
            }
            set {
                this.mtuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool jumboFramesEnabled {
            get {
                return this.jumboFramesEnabledField;
            }
            set {
                this.jumboFramesEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jumboFramesEnabledSpecified {
            get {
                return this.jumboFramesEnabledFieldSpecified;
            }
            set {
                this.jumboFramesEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool ipv4Enabled {
            get {
                return this.ipv4EnabledField;
            }
            set {
                this.ipv4EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv4EnabledSpecified {
            get {
                return this.ipv4EnabledFieldSpecified;
            }
            set {
                this.ipv4EnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool ipv6Enabled {
            get {
                return this.ipv6EnabledField;
            }
            set {
                this.ipv6EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6EnabledSpecified {
            get {
                return this.ipv6EnabledFieldSpecified;
            }
            set {
                this.ipv6EnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public HostInternetScsiHbaIPv6Properties ipv6properties {
            get {
                return this.ipv6propertiesField;
            }
            set {
                this.ipv6propertiesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostInternetScsiHbaIPv6Properties : DynamicData {
        
        private HostInternetScsiHbaIscsiIpv6Address[] iscsiIpv6AddressField;
        
        private bool ipv6DhcpConfigurationEnabledField;
        
        private bool ipv6DhcpConfigurationEnabledFieldSpecified;
        
        private bool ipv6LinkLocalAutoConfigurationEnabledField;
        
        private bool ipv6LinkLocalAutoConfigurationEnabledFieldSpecified;
        
        private bool ipv6RouterAdvertisementConfigurationEnabledField;
        
        private bool ipv6RouterAdvertisementConfigurationEnabledFieldSpecified;
        
        private string ipv6DefaultGatewayField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("iscsiIpv6Address", Order=0)]
        public HostInternetScsiHbaIscsiIpv6Address[] iscsiIpv6Address {
            get {
                return this.iscsiIpv6AddressField;
            }
            set {
                this.iscsiIpv6AddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ipv6DhcpConfigurationEnabled {
            get {
                return this.ipv6DhcpConfigurationEnabledField;
            }
            set {
                this.ipv6DhcpConfigurationEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6DhcpConfigurationEnabledSpecified {
            get {
                return this.ipv6DhcpConfigurationEnabledFieldSpecified;
            }
            set {
                this.ipv6DhcpConfigurationEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ipv6LinkLocalAutoConfigurationEnabled {
            get {
                return this.ipv6LinkLocalAutoConfigurationEnabledField;
            }
            set {
                this.ipv6LinkLocalAutoConfigurationEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6LinkLocalAutoConfigurationEnabledSpecified {
            get {
                return this.ipv6LinkLocalAutoConfigurationEnabledFieldSpecified;
            }
            set {
                this.ipv6LinkLocalAutoConfigurationEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ipv6RouterAdvertisementConfigurationEnabled {
            get {
                return this.ipv6RouterAdvertisementConfigurationEnabledField;
            }
            set {
                this.ipv6RouterAdvertisementConfigurationEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipv6RouterAdvertisementConfigurationEnabledSpecified {
            get {
                return this.ipv6RouterAdvertisementConfigurationEnabledFieldSpecified;
            }
            set {
                this.ipv6RouterAdvertisementConfigurationEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ipv6DefaultGateway {
            get {
                return this.ipv6DefaultGatewayField;
            }
            set {
                this.ipv6DefaultGatewayField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostInternetScsiHbaIscsiIpv6Address : DynamicData {
        
        private string addressField;
        
        private int prefixLengthField;
        
        private string originField;
        
        private string operationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int prefixLength {
            get {
                return this.prefixLengthField;
            }
            set {
                this.prefixLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostInternetScsiHbaSendTarget : DynamicData {
        
        private string addressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private HostInternetScsiHbaAuthenticationProperties authenticationPropertiesField;
        
        private HostInternetScsiHbaDigestProperties digestPropertiesField;
        
        private OptionDef[] supportedAdvancedOptionsField;
        
        private HostInternetScsiHbaParamValue[] advancedOptionsField;
        
        private string parentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
        public HostInternetScsiHbaAuthenticationProperties authenticationProperties {
            get {
                return this.authenticationPropertiesField;
            }
            set {
                this.authenticationPropertiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public HostInternetScsiHbaDigestProperties digestProperties {
            get {
                return this.digestPropertiesField;
            }
            set {
                this.digestPropertiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedAdvancedOptions", Order=4)]
        public OptionDef[] supportedAdvancedOptions {
            get {
                return this.supportedAdvancedOptionsField;
            }
            set {
                this.supportedAdvancedOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("advancedOptions", Order=5)]
        public HostInternetScsiHbaParamValue[] advancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostInternetScsiHbaStaticTarget : DynamicData {
        
        private string addressField;
        
        private int portField;
        
        private bool portFieldSpecified;
        
        private string iScsiNameField;
        
        private string discoveryMethodField;
        
        private HostInternetScsiHbaAuthenticationProperties authenticationPropertiesField;
        
        private HostInternetScsiHbaDigestProperties digestPropertiesField;
        
        private OptionDef[] supportedAdvancedOptionsField;
        
        private HostInternetScsiHbaParamValue[] advancedOptionsField;
        
        private string parentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
        public string iScsiName {
            get {
                return this.iScsiNameField;
            }
            set {
                this.iScsiNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string discoveryMethod {
            get {
                return this.discoveryMethodField;
            }
            set {
                this.discoveryMethodField = value;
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
        public HostInternetScsiHbaDigestProperties digestProperties {
            get {
                return this.digestPropertiesField;
            }
            set {
                this.digestPropertiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedAdvancedOptions", Order=6)]
        public OptionDef[] supportedAdvancedOptions {
            get {
                return this.supportedAdvancedOptionsField;
            }
            set {
                this.supportedAdvancedOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("advancedOptions", Order=7)]
        public HostInternetScsiHbaParamValue[] advancedOptions {
            get {
                return this.advancedOptionsField;
            }
            set {
                this.advancedOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostFibreChannelOverEthernetHba))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostFibreChannelHba : HostHostBusAdapter {
        
        private long portWorldWideNameField;
        
        private long nodeWorldWideNameField;
        
        private FibreChannelPortType portTypeField;
        
        private long speedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long portWorldWideName {
            get {
                return this.portWorldWideNameField;
            }
            set {
                this.portWorldWideNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long nodeWorldWideName {
            get {
                return this.nodeWorldWideNameField;
            }
            set {
                this.nodeWorldWideNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public FibreChannelPortType portType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostFibreChannelOverEthernetHba : HostFibreChannelHba {
        
        private string underlyingNicField;
        
        private HostFibreChannelOverEthernetHbaLinkInfo linkInfoField;
        
        private bool isSoftwareFcoeField;
        
        private bool markedForRemovalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string underlyingNic {
            get {
                return this.underlyingNicField;
            }
            set {
                this.underlyingNicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public HostFibreChannelOverEthernetHbaLinkInfo linkInfo {
            get {
                return this.linkInfoField;
            }
            set {
                this.linkInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isSoftwareFcoe {
            get {
                return this.isSoftwareFcoeField;
            }
            set {
                this.isSoftwareFcoeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool markedForRemoval {
            get {
                return this.markedForRemovalField;
            }
            set {
                this.markedForRemovalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostFibreChannelOverEthernetHbaLinkInfo : DynamicData {
        
        private string vnportMacField;
        
        private string fcfMacField;
        
        private int vlanIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vnportMac {
            get {
                return this.vnportMacField;
            }
            set {
                this.vnportMacField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fcfMac {
            get {
                return this.fcfMacField;
            }
            set {
                this.fcfMacField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int vlanId {
            get {
                return this.vlanIdField;
            }
            set {
                this.vlanIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostBlockHba : HostHostBusAdapter {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostSerialAttachedHba : HostHostBusAdapter {
        
        private string nodeWorldWideNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string nodeWorldWideName {
            get {
                return this.nodeWorldWideNameField;
            }
            set {
                this.nodeWorldWideNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HostParallelScsiHba : HostHostBusAdapter {
    }
}
