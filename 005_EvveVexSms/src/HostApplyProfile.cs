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
    public partial class HostApplyProfile : ApplyProfile {
        
        private HostMemoryProfile memoryField;
        
        private StorageProfile storageField;
        
        private NetworkProfile networkField;
        
        private DateTimeProfile datetimeField;
        
        private FirewallProfile firewallField;
        
        private SecurityProfile securityField;
        
        private ServiceProfile[] serviceField;
        
        private OptionProfile[] optionField;
        
        private UserProfile[] userAccountField;
        
        private UserGroupProfile[] usergroupAccountField;
        
        private AuthenticationProfile authenticationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostMemoryProfile memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public StorageProfile storage {
            get {
                return this.storageField;
            }
            set {
                this.storageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NetworkProfile network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateTimeProfile datetime {
            get {
                return this.datetimeField;
            }
            set {
                this.datetimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FirewallProfile firewall {
            get {
                return this.firewallField;
            }
            set {
                this.firewallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public SecurityProfile security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("service", Order=6)]
        public ServiceProfile[] service {
            get {
                return this.serviceField;
            }
            set {
                this.serviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("option", Order=7)]
        public OptionProfile[] option {
            get {
                return this.optionField;
            }
            set {
                this.optionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userAccount", Order=8)]
        public UserProfile[] userAccount {
            get {
                return this.userAccountField;
            }
            set {
                this.userAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("usergroupAccount", Order=9)]
        public UserGroupProfile[] usergroupAccount {
            get {
                return this.usergroupAccountField;
            }
            set {
                this.usergroupAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AuthenticationProfile authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
            }
        }
    }
}
