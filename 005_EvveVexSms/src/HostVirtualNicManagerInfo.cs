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
    public partial class HostVirtualNicManagerInfo : DynamicData {
        
        private VirtualNicManagerNetConfig[] netConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("netConfig", Order=0)]
        public VirtualNicManagerNetConfig[] netConfig {
            get {
                return this.netConfigField;
            }
            set {
                this.netConfigField = value;
            }
        }
    }
}
