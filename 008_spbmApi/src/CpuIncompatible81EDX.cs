namespace spbmApi {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CpuIncompatible81EDX : CpuIncompatible {
        
        private bool nxField;
        
        private bool ffxsrField;
        
        private bool rdtscpField;
        
        private bool lmField;
        
        private bool otherField;
        
        private bool otherOnlyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool nx {
            get {
                return this.nxField;
            }
            set {
                this.nxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ffxsr {
            get {
                return this.ffxsrField;
            }
            set {
                this.ffxsrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool rdtscp {
            get {
                return this.rdtscpField;
            }
            set {
                this.rdtscpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool lm {
            get {
                return this.lmField;
            }
            set {
                this.lmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool otherOnly {
            get {
                return this.otherOnlyField;
            }
            set {
                this.otherOnlyField = value;
            }
        }
    }
}
