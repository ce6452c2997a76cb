namespace EvveVex.Sms {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppConfigInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmConfigInfo : DynamicData {
        
        private VAppProductInfo[] productField;
        
        private VAppPropertyInfo[] propertyField;
        
        private VAppIPAssignmentInfo ipAssignmentField;
        
        private string[] eulaField;
        
        private VAppOvfSectionInfo[] ovfSectionField;
        
        private string[] ovfEnvironmentTransportField;
        
        private bool installBootRequiredField;
        
        private int installBootStopDelayField;
        
        [System.Xml.Serialization.XmlElementAttribute("product", Order=0)]
        public VAppProductInfo[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("property", Order=1)]
        public VAppPropertyInfo[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VAppIPAssignmentInfo ipAssignment {
            get {
                return this.ipAssignmentField;
            }
            set {
                this.ipAssignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("eula", Order=3)]
        public string[] eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ovfSection", Order=4)]
        public VAppOvfSectionInfo[] ovfSection {
            get {
                return this.ovfSectionField;
            }
            set {
                this.ovfSectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ovfEnvironmentTransport", Order=5)]
        public string[] ovfEnvironmentTransport {
            get {
                return this.ovfEnvironmentTransportField;
            }
            set {
                this.ovfEnvironmentTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool installBootRequired {
            get {
                return this.installBootRequiredField;
            }
            set {
                this.installBootRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int installBootStopDelay {
            get {
                return this.installBootStopDelayField;
            }
            set {
                this.installBootStopDelayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VAppConfigInfo : VmConfigInfo {
        
        private VAppEntityConfigInfo[] entityConfigField;
        
        private string annotationField;
        
        private string instanceUuidField;
        
        [System.Xml.Serialization.XmlElementAttribute("entityConfig", Order=0)]
        public VAppEntityConfigInfo[] entityConfig {
            get {
                return this.entityConfigField;
            }
            set {
                this.entityConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
    }
}
