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
    public partial class IpRouteProfile : ApplyProfile {
        
        private StaticRouteProfile[] staticRouteField;
        
        [System.Xml.Serialization.XmlElementAttribute("staticRoute", Order=0)]
        public StaticRouteProfile[] staticRoute {
            get {
                return this.staticRouteField;
            }
            set {
                this.staticRouteField = value;
            }
        }
    }
}
