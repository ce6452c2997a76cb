namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class Capability : DynamicData {
        
        private bool provisioningSupportedField;
        
        private bool multiHostSupportedField;
        
        private bool userShellAccessSupportedField;
        
        private EVCMode[] supportedEVCModeField;
        
        private bool networkBackupAndRestoreSupportedField;
        
        private bool networkBackupAndRestoreSupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool provisioningSupported {
            get {
                return this.provisioningSupportedField;
            }
            set {
                this.provisioningSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool multiHostSupported {
            get {
                return this.multiHostSupportedField;
            }
            set {
                this.multiHostSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool userShellAccessSupported {
            get {
                return this.userShellAccessSupportedField;
            }
            set {
                this.userShellAccessSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supportedEVCMode", Order=3)]
        public EVCMode[] supportedEVCMode {
            get {
                return this.supportedEVCModeField;
            }
            set {
                this.supportedEVCModeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool networkBackupAndRestoreSupported {
            get {
                return this.networkBackupAndRestoreSupportedField;
            }
            set {
                this.networkBackupAndRestoreSupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool networkBackupAndRestoreSupportedSpecified {
            get {
                return this.networkBackupAndRestoreSupportedFieldSpecified;
            }
            set {
                this.networkBackupAndRestoreSupportedFieldSpecified = value;
            }
        }
    }
}
