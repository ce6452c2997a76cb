namespace spbmApi {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CpuIncompatible1ECX : CpuIncompatible {
        
        private bool sse3Field;
        
        private bool pclmulqdqField;
        
        private bool pclmulqdqFieldSpecified;
        
        private bool ssse3Field;
        
        private bool sse41Field;
        
        private bool sse42Field;
        
        private bool aesField;
        
        private bool aesFieldSpecified;
        
        private bool otherField;
        
        private bool otherOnlyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool sse3 {
            get {
                return this.sse3Field;
            }
            set {
                this.sse3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool pclmulqdq {
            get {
                return this.pclmulqdqField;
            }
            set {
                this.pclmulqdqField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pclmulqdqSpecified {
            get {
                return this.pclmulqdqFieldSpecified;
            }
            set {
                this.pclmulqdqFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ssse3 {
            get {
                return this.ssse3Field;
            }
            set {
                this.ssse3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool sse41 {
            get {
                return this.sse41Field;
            }
            set {
                this.sse41Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool sse42 {
            get {
                return this.sse42Field;
            }
            set {
                this.sse42Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool aes {
            get {
                return this.aesField;
            }
            set {
                this.aesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aesSpecified {
            get {
                return this.aesFieldSpecified;
            }
            set {
                this.aesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
