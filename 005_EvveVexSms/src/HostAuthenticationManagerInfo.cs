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
    public partial class HostAuthenticationManagerInfo : DynamicData {
        
        private HostAuthenticationStoreInfo[] authConfigField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("authConfig", Order=0)]
        public HostAuthenticationStoreInfo[] authConfig {
            get {
                return this.authConfigField;
            }
            set {
                this.authConfigField = value;
            }
        }
    }
}
