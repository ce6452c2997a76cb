namespace spbmApi {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualDiskDeltaDiskFormatsSupported : DynamicData {
        
        private string datastoreTypeField;
        
        private ChoiceOption deltaDiskFormatField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string datastoreType {
            get {
                return this.datastoreTypeField;
            }
            set {
                this.datastoreTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ChoiceOption deltaDiskFormat {
            get {
                return this.deltaDiskFormatField;
            }
            set {
                this.deltaDiskFormatField = value;
            }
        }
    }
}
