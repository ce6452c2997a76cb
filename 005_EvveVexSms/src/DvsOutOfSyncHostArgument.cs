namespace EvveVex.Sms {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DvsOutOfSyncHostArgument : DynamicData {
        
        private HostEventArgument outOfSyncHostField;
        
        private string[] configParamtersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostEventArgument outOfSyncHost {
            get {
                return this.outOfSyncHostField;
            }
            set {
                this.outOfSyncHostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("configParamters", Order=1)]
        public string[] configParamters {
            get {
                return this.configParamtersField;
            }
            set {
                this.configParamtersField = value;
            }
        }
    }
}
