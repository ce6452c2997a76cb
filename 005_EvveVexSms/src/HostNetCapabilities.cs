namespace EvveVex.Sms {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostNetCapabilities : DynamicData {
        
        private bool canSetPhysicalNicLinkSpeedField;
        
        private bool supportsNicTeamingField;
        
        private string[] nicTeamingPolicyField;
        
        private bool supportsVlanField;
        
        private bool usesServiceConsoleNicField;
        
        private bool supportsNetworkHintsField;
        
        private int maxPortGroupsPerVswitchField;
        
        private bool maxPortGroupsPerVswitchFieldSpecified;
        
        private bool vswitchConfigSupportedField;
        
        private bool vnicConfigSupportedField;
        
        private bool ipRouteConfigSupportedField;
        
        private bool dnsConfigSupportedField;
        
        private bool dhcpOnVnicSupportedField;
        
        private bool ipV6SupportedField;
        
        private bool ipV6SupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool canSetPhysicalNicLinkSpeed {
            get {
                return this.canSetPhysicalNicLinkSpeedField;
            }
            set {
                this.canSetPhysicalNicLinkSpeedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool supportsNicTeaming {
            get {
                return this.supportsNicTeamingField;
            }
            set {
                this.supportsNicTeamingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nicTeamingPolicy", Order=2)]
        public string[] nicTeamingPolicy {
            get {
                return this.nicTeamingPolicyField;
            }
            set {
                this.nicTeamingPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool supportsVlan {
            get {
                return this.supportsVlanField;
            }
            set {
                this.supportsVlanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool usesServiceConsoleNic {
            get {
                return this.usesServiceConsoleNicField;
            }
            set {
                this.usesServiceConsoleNicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool supportsNetworkHints {
            get {
                return this.supportsNetworkHintsField;
            }
            set {
                this.supportsNetworkHintsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int maxPortGroupsPerVswitch {
            get {
                return this.maxPortGroupsPerVswitchField;
            }
            set {
                this.maxPortGroupsPerVswitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxPortGroupsPerVswitchSpecified {
            get {
                return this.maxPortGroupsPerVswitchFieldSpecified;
            }
            set {
                this.maxPortGroupsPerVswitchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool vswitchConfigSupported {
            get {
                return this.vswitchConfigSupportedField;
            }
            set {
                this.vswitchConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool vnicConfigSupported {
            get {
                return this.vnicConfigSupportedField;
            }
            set {
                this.vnicConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool ipRouteConfigSupported {
            get {
                return this.ipRouteConfigSupportedField;
            }
            set {
                this.ipRouteConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool dnsConfigSupported {
            get {
                return this.dnsConfigSupportedField;
            }
            set {
                this.dnsConfigSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool dhcpOnVnicSupported {
            get {
                return this.dhcpOnVnicSupportedField;
            }
            set {
                this.dhcpOnVnicSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool ipV6Supported {
            get {
                return this.ipV6SupportedField;
            }
            set {
                this.ipV6SupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipV6SupportedSpecified {
            get {
                return this.ipV6SupportedFieldSpecified;
            }
            set {
                this.ipV6SupportedFieldSpecified = value;
            }
        }
    }
}
