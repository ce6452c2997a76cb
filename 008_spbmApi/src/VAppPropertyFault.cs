namespace spbmApi {
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidPropertyValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoVcManagedIpConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingIpPool))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoAvailableIp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnconfiguredPropertyValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidNetworkInType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingNetworkIpConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotUserConfigurableProperty))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VAppPropertyFault : VmConfigFault {
        
        private string idField;
        
        private string categoryField;
        
        private string labelField;
        
        private string typeField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
