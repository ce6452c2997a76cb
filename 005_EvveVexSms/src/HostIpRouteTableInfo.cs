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
    public partial class HostIpRouteTableInfo : DynamicData {
        
        private HostIpRouteEntry[] ipRouteField;
        
        private HostIpRouteEntry[] ipv6RouteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipRoute", Order=0)]
        public HostIpRouteEntry[] ipRoute {
            get {
                return this.ipRouteField;
            }
            set {
                this.ipRouteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ipv6Route", Order=1)]
        public HostIpRouteEntry[] ipv6Route {
            get {
                return this.ipv6RouteField;
            }
            set {
                this.ipv6RouteField = value;
            }
        }
    }
}
