namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterFailoverResourcesAdmissionControlInfo : ClusterDasAdmissionControlInfo {
        
        private int currentCpuFailoverResourcesPercentField;
        
        private int currentMemoryFailoverResourcesPercentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int currentCpuFailoverResourcesPercent {
            get {
                return this.currentCpuFailoverResourcesPercentField;
            }
            set {
                this.currentCpuFailoverResourcesPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int currentMemoryFailoverResourcesPercent {
            get {
                return this.currentMemoryFailoverResourcesPercentField;
            }
            set {
                this.currentMemoryFailoverResourcesPercentField = value;
            }
        }
    }
}
