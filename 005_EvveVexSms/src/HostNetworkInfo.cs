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
    public partial class HostNetworkInfo : DynamicData {
        
        private HostVirtualSwitch[] vswitchField;
        
        private HostProxySwitch[] proxySwitchField;
        
        private HostPortGroup[] portgroupField;
        
        private PhysicalNic[] pnicField;
        
        private HostVirtualNic[] vnicField;
        
        private HostVirtualNic[] consoleVnicField;
        
        private HostDnsConfig dnsConfigField;
        
        private HostIpRouteConfig ipRouteConfigField;
        
        private HostIpRouteConfig consoleIpRouteConfigField;
        
        private HostIpRouteTableInfo routeTableInfoField;
        
        private HostDhcpService[] dhcpField;
        
        private HostNatService[] natField;
        
        private bool ipV6EnabledField;
        
        private bool ipV6EnabledFieldSpecified;
        
        private bool atBootIpV6EnabledField;
        
        private bool atBootIpV6EnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vswitch", Order=0)]
        public HostVirtualSwitch[] vswitch {
            get {
                return this.vswitchField;
            }
            set {
                this.vswitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("proxySwitch", Order=1)]
        public HostProxySwitch[] proxySwitch {
            get {
                return this.proxySwitchField;
            }
            set {
                this.proxySwitchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("portgroup", Order=2)]
        public HostPortGroup[] portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pnic", Order=3)]
        public PhysicalNic[] pnic {
            get {
                return this.pnicField;
            }
            set {
                this.pnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vnic", Order=4)]
        public HostVirtualNic[] vnic {
            get {
                return this.vnicField;
            }
            set {
                this.vnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("consoleVnic", Order=5)]
        public HostVirtualNic[] consoleVnic {
            get {
                return this.consoleVnicField;
            }
            set {
                this.consoleVnicField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public HostDnsConfig dnsConfig {
            get {
                return this.dnsConfigField;
            }
            set {
                this.dnsConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public HostIpRouteConfig ipRouteConfig {
            get {
                return this.ipRouteConfigField;
            }
            set {
                this.ipRouteConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public HostIpRouteConfig consoleIpRouteConfig {
            get {
                return this.consoleIpRouteConfigField;
            }
            set {
                this.consoleIpRouteConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public HostIpRouteTableInfo routeTableInfo {
            get {
                return this.routeTableInfoField;
            }
            set {
                this.routeTableInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dhcp", Order=10)]
        public HostDhcpService[] dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nat", Order=11)]
        public HostNatService[] nat {
            get {
                return this.natField;
            }
            set {
                this.natField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool ipV6Enabled {
            get {
                return this.ipV6EnabledField;
            }
            set {
                this.ipV6EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipV6EnabledSpecified {
            get {
                return this.ipV6EnabledFieldSpecified;
            }
            set {
                this.ipV6EnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool atBootIpV6Enabled {
            get {
                return this.atBootIpV6EnabledField;
            }
            set {
                this.atBootIpV6EnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool atBootIpV6EnabledSpecified {
            get {
                return this.atBootIpV6EnabledFieldSpecified;
            }
            set {
                this.atBootIpV6EnabledFieldSpecified = value;
            }
        }
    }
}
