namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualHardware : DynamicData {
        
        private int numCPUField;
        
        private int memoryMBField;
        
        private VirtualDevice[] deviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int numCPU {
            get {
                return this.numCPUField;
            }
            set {
                this.numCPUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int memoryMB {
            get {
                return this.memoryMBField;
            }
            set {
                this.memoryMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("device", Order=2)]
        public VirtualDevice[] device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
}
