namespace spbmApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineForkConfigInfo : DynamicData {

        private bool parentEnabledField;

        private bool parentEnabledFieldSpecified;

        private string childForkGroupIdField;

        private string parentForkGroupIdField;

        private string childTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool parentEnabled {
            get {
                return this.parentEnabledField;
            }
            set {
                this.parentEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool parentEnabledSpecified {
            get {
                return this.parentEnabledFieldSpecified;
            }
            set {
                this.parentEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string childForkGroupId {
            get {
                return this.childForkGroupIdField;
            }
            set {
                this.childForkGroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string parentForkGroupId {
            get {
                return this.parentForkGroupIdField;
            }
            set {
                this.parentForkGroupIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string childType {
            get {
                return this.childTypeField;
            }
            set {
                this.childTypeField = value;
            }
        }
    }
}
