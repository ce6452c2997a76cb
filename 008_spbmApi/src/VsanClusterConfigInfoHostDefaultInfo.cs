namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VsanClusterConfigInfoHostDefaultInfo : DynamicData {
        
        private string uuidField;
        
        private bool autoClaimStorageField;
        
        private bool autoClaimStorageFieldSpecified;
        
        private bool checksumEnabledField;
        
        private bool checksumEnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool autoClaimStorage {
            get {
                return this.autoClaimStorageField;
            }
            set {
                this.autoClaimStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoClaimStorageSpecified {
            get {
                return this.autoClaimStorageFieldSpecified;
            }
            set {
                this.autoClaimStorageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool checksumEnabled {
            get {
                return this.checksumEnabledField;
            }
            set {
                this.checksumEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checksumEnabledSpecified {
            get {
                return this.checksumEnabledFieldSpecified;
            }
            set {
                this.checksumEnabledFieldSpecified = value;
            }
        }
    }
}
