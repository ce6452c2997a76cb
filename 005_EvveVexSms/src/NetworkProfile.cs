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
    public partial class NetworkProfile : ApplyProfile {
        
        private VirtualSwitchProfile[] vswitchField;
        
        private VmPortGroupProfile[] vmPortGroupField;
        
        private HostPortGroupProfile[] hostPortGroupField;
        
        private ServiceConsolePortGroupProfile[] serviceConsolePortGroupField;
        
        private NetworkProfileDnsConfigProfile dnsConfigField;
        
        private IpRouteProfile ipRouteConfigField;
        
        private IpRouteProfile consoleIpRouteConfigField;
        
        private PhysicalNicProfile[] pnicField;
        
        private DvsProfile[] dvswitchField;
        
        private DvsServiceConsoleVNicProfile[] dvsServiceConsoleNicField;
        
        private DvsHostVNicProfile[] dvsHostNicField;
        
        [System.Xml.Serialization.XmlElementAttribute("vswitch", Order=0)]
        public VirtualSwitchProfile[] vswitch {
            get {
                return this.vswitchField;
            }
            set {
                this.vswitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vmPortGroup", Order=1)]
        public VmPortGroupProfile[] vmPortGroup {
            get {
                return this.vmPortGroupField;
            }
            set {
                this.vmPortGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hostPortGroup", Order=2)]
        public HostPortGroupProfile[] hostPortGroup {
            get {
                return this.hostPortGroupField;
            }
            set {
                this.hostPortGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("serviceConsolePortGroup", Order=3)]
        public ServiceConsolePortGroupProfile[] serviceConsolePortGroup {
            get {
                return this.serviceConsolePortGroupField;
            }
            set {
                this.serviceConsolePortGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public NetworkProfileDnsConfigProfile dnsConfig {
            get {
                return this.dnsConfigField;
            }
            set {
                this.dnsConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IpRouteProfile ipRouteConfig {
            get {
                return this.ipRouteConfigField;
            }
            set {
                this.ipRouteConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IpRouteProfile consoleIpRouteConfig {
            get {
                return this.consoleIpRouteConfigField;
            }
            set {
                this.consoleIpRouteConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("pnic", Order=7)]
        public PhysicalNicProfile[] pnic {
            get {
                return this.pnicField;
            }
            set {
                this.pnicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dvswitch", Order=8)]
        public DvsProfile[] dvswitch {
            get {
                return this.dvswitchField;
            }
            set {
                this.dvswitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dvsServiceConsoleNic", Order=9)]
        public DvsServiceConsoleVNicProfile[] dvsServiceConsoleNic {
            get {
                return this.dvsServiceConsoleNicField;
            }
            set {
                this.dvsServiceConsoleNicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("dvsHostNic", Order=10)]
        public DvsHostVNicProfile[] dvsHostNic {
            get {
                return this.dvsHostNicField;
            }
            set {
                this.dvsHostNicField = value;
            }
        }
    }
}
