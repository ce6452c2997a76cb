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
    public partial class IpPool : DynamicData {
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private string nameField;
        
        private IpPoolIpPoolConfigInfo ipv4ConfigField;
        
        private IpPoolIpPoolConfigInfo ipv6ConfigField;
        
        private string dnsDomainField;
        
        private string dnsSearchPathField;
        
        private string hostPrefixField;
        
        private string httpProxyField;
        
        private IpPoolAssociation[] networkAssociationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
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
        public IpPoolIpPoolConfigInfo ipv4Config {
            get {
                return this.ipv4ConfigField;
            }
            set {
                this.ipv4ConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IpPoolIpPoolConfigInfo ipv6Config {
            get {
                return this.ipv6ConfigField;
            }
            set {
                this.ipv6ConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string dnsDomain {
            get {
                return this.dnsDomainField;
            }
            set {
                this.dnsDomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string dnsSearchPath {
            get {
                return this.dnsSearchPathField;
            }
            set {
                this.dnsSearchPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string hostPrefix {
            get {
                return this.hostPrefixField;
            }
            set {
                this.hostPrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string httpProxy {
            get {
                return this.httpProxyField;
            }
            set {
                this.httpProxyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("networkAssociation", Order=8)]
        public IpPoolAssociation[] networkAssociation {
            get {
                return this.networkAssociationField;
            }
            set {
                this.networkAssociationField = value;
            }
        }
    }
}
