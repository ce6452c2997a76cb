namespace EvveVex.Sms {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DvsPortConnectedEvent : DvsEvent {
        
        private string portKeyField;
        
        private DistributedVirtualSwitchPortConnectee connecteeField;
        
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
        public DistributedVirtualSwitchPortConnectee connectee {
            get {
                return this.connecteeField;
            }
            set {
                this.connecteeField = value;
            }
        }
    }
}
