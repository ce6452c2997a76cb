namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterOrchestrationInfo : DynamicData {
        
        private ClusterVmReadiness defaultVmReadinessField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ClusterVmReadiness defaultVmReadiness {
            get {
                return this.defaultVmReadinessField;
            }
            set {
                this.defaultVmReadinessField = value;
            }
        }
    }
}
