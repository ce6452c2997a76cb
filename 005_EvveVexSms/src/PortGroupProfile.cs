namespace EvveVex.Sms
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceConsolePortGroupProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPortGroupProfile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmPortGroupProfile))]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class PortGroupProfile : ApplyProfile {
        
        private string keyField;
        
        private string nameField;
        
        private VlanProfile vlanField;
        
        private VirtualSwitchSelectionProfile vswitchField;
        
        private NetworkPolicyProfile networkPolicyField;
        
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
        public VlanProfile vlan {
            get {
                return this.vlanField;
            }
            set {
                this.vlanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VirtualSwitchSelectionProfile vswitch {
            get {
                return this.vswitchField;
            }
            set {
                this.vswitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NetworkPolicyProfile networkPolicy {
            get {
                return this.networkPolicyField;
            }
            set {
                this.networkPolicyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ServiceConsolePortGroupProfile : PortGroupProfile {
        
        private IpAddressProfile ipConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IpAddressProfile ipConfig {
            get {
                return this.ipConfigField;
            }
            set {
                this.ipConfigField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostPortGroupProfile : PortGroupProfile {
        
        private IpAddressProfile ipConfigField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IpAddressProfile ipConfig {
            get {
                return this.ipConfigField;
            }
            set {
                this.ipConfigField = value;
            }
        }
    }
}
