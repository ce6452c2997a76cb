namespace EvveVex.Sms
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class IpPoolIpPoolConfigInfo : DynamicData {
        
        private string subnetAddressField;
        
        private string netmaskField;
        
        private string gatewayField;
        
        private string rangeField;
        
        private string[] dnsField;
        
        private bool dhcpServerAvailableField;
        
        private bool dhcpServerAvailableFieldSpecified;
        
        private bool ipPoolEnabledField;
        
        private bool ipPoolEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string subnetAddress {
            get {
                return this.subnetAddressField;
            }
            set {
                this.subnetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string netmask {
            get {
                return this.netmaskField;
            }
            set {
                this.netmaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dns", Order=4)]
        public string[] dns {
            get {
                return this.dnsField;
            }
            set {
                this.dnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool dhcpServerAvailable {
            get {
                return this.dhcpServerAvailableField;
            }
            set {
                this.dhcpServerAvailableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dhcpServerAvailableSpecified {
            get {
                return this.dhcpServerAvailableFieldSpecified;
            }
            set {
                this.dhcpServerAvailableFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool ipPoolEnabled {
            get {
                return this.ipPoolEnabledField;
            }
            set {
                this.ipPoolEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipPoolEnabledSpecified {
            get {
                return this.ipPoolEnabledFieldSpecified;
            }
            set {
                this.ipPoolEnabledFieldSpecified = value;
            }
        }
    }
}
