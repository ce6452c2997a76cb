namespace EvveVex.Sms {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DvsHostStatusUpdated : DvsEvent {
        
        private HostEventArgument hostMemberField;
        
        private string oldStatusField;
        
        private string newStatusField;
        
        private string oldStatusDetailField;
        
        private string newStatusDetailField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostEventArgument hostMember {
            get {
                return this.hostMemberField;
            }
            set {
                this.hostMemberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string oldStatus {
            get {
                return this.oldStatusField;
            }
            set {
                this.oldStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string newStatus {
            get {
                return this.newStatusField;
            }
            set {
                this.newStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string oldStatusDetail {
            get {
                return this.oldStatusDetailField;
            }
            set {
                this.oldStatusDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string newStatusDetail {
            get {
                return this.newStatusDetailField;
            }
            set {
                this.newStatusDetailField = value;
            }
        }
    }
}
