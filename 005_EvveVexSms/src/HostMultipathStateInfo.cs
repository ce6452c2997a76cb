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
    public partial class HostMultipathStateInfo : DynamicData {
        
        private HostMultipathStateInfoPath[] pathField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("path", Order=0)]
        public HostMultipathStateInfoPath[] path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
}
