namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterConfigInfoEx))]
    public partial class ComputeResourceConfigInfo : DynamicData {
        
        private string vmSwapPlacementField;
        
        private bool spbmEnabledField;
        
        private bool spbmEnabledFieldSpecified;
        
        private string defaultHardwareVersionKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vmSwapPlacement {
            get {
                return this.vmSwapPlacementField;
            }
            set {
                this.vmSwapPlacementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool spbmEnabled {
            get {
                return this.spbmEnabledField;
            }
            set {
                this.spbmEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spbmEnabledSpecified {
            get {
                return this.spbmEnabledFieldSpecified;
            }
            set {
                this.spbmEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string defaultHardwareVersionKey {
            get {
                return this.defaultHardwareVersionKeyField;
            }
            set {
                this.defaultHardwareVersionKeyField = value;
            }
        }
    }
}
