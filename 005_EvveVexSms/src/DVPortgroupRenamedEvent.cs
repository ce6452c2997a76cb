namespace EvveVex.Sms {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortgroupRenamedEvent : DVPortgroupEvent {
        
        private string oldNameField;
        
        private string newNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string oldName {
            get {
                return this.oldNameField;
            }
            set {
                this.oldNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
    }
}
