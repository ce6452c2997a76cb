namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public class NumVirtualCoresPerSocketNotSupported : VirtualHardwareCompatibilityIssue {
        private int maxSupportedCoresPerSocketDestField;
        private int numCoresPerSocketVmField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int maxSupportedCoresPerSocketDest {
            get {
                return this.maxSupportedCoresPerSocketDestField;
            }
            set {
                this.maxSupportedCoresPerSocketDestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int numCoresPerSocketVm {
            get {
                return this.numCoresPerSocketVmField;
            }
            set {
                this.numCoresPerSocketVmField = value;
            }
        }
    }
}
