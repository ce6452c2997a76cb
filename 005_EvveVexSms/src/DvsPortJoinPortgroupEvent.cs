namespace EvveVex.Sms {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DvsPortJoinPortgroupEvent : DvsEvent {
        
        private string portKeyField;
        
        private string portgroupKeyField;
        
        private string portgroupNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string portKey {
            get {
                return this.portKeyField;
            }
            set {
                this.portKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string portgroupKey {
            get {
                return this.portgroupKeyField;
            }
            set {
                this.portgroupKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string portgroupName {
            get {
                return this.portgroupNameField;
            }
            set {
                this.portgroupNameField = value;
            }
        }
    }
}
