namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public class MemorySizeNotRecommended : VirtualHardwareCompatibilityIssue {
        private int memorySizeMBField;
        private int minMemorySizeMBField;
        private int maxMemorySizeMBField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int memorySizeMB {
            get {
                return this.memorySizeMBField;
            }
            set {
                this.memorySizeMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int minMemorySizeMB {
            get {
                return this.minMemorySizeMBField;
            }
            set {
                this.minMemorySizeMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int maxMemorySizeMB {
            get {
                return this.maxMemorySizeMBField;
            }
            set {
                this.maxMemorySizeMBField = value;
            }
        }
    }
}
