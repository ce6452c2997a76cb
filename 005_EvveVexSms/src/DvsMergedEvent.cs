namespace EvveVex.Sms {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DvsMergedEvent : DvsEvent {
        
        private DvsEventArgument sourceDvsField;
        
        private DvsEventArgument destinationDvsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DvsEventArgument sourceDvs {
            get {
                return this.sourceDvsField;
            }
            set {
                this.sourceDvsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DvsEventArgument destinationDvs {
            get {
                return this.destinationDvsField;
            }
            set {
                this.destinationDvsField = value;
            }
        }
    }
}
