namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public class NumVirtualCpusNotSupported : VirtualHardwareCompatibilityIssue {
        private int maxSupportedVcpusDestField;
        private int numCpuVmField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int maxSupportedVcpusDest {
            get {
                return this.maxSupportedVcpusDestField;
            }
            set {
                this.maxSupportedVcpusDestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int numCpuVm {
            get {
                return this.numCpuVmField;
            }
            set {
                this.numCpuVmField = value;
            }
        }
    }
}
