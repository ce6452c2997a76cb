namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ResourceAllocationOption : DynamicData {
        
        private SharesOption sharesOptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SharesOption sharesOption {
            get {
                return this.sharesOptionField;
            }
            set {
                this.sharesOptionField = value;
            }
        }
    }
}
