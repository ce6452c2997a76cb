namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ClusterFailoverHostAdmissionControlInfo : ClusterDasAdmissionControlInfo {
        
        private ClusterFailoverHostAdmissionControlInfoHostStatus[] hostStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hostStatus", Order=0)]
        public ClusterFailoverHostAdmissionControlInfoHostStatus[] hostStatus {
            get {
                return this.hostStatusField;
            }
            set {
                this.hostStatusField = value;
            }
        }
    }
}
