namespace spbmApi {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceCpuIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuCompatibilityUnknown))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible1ECX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible81EDX))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CpuIncompatible : VirtualHardwareCompatibilityIssue {
        
        private int levelField;
        
        private string registerNameField;
        
        private string registerBitsField;
        
        private string desiredBitsField;
        
        private ManagedObjectReference hostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string registerName {
            get {
                return this.registerNameField;
            }
            set {
                this.registerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string registerBits {
            get {
                return this.registerBitsField;
            }
            set {
                this.registerBitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string desiredBits {
            get {
                return this.desiredBitsField;
            }
            set {
                this.desiredBitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
}
