namespace spbmApi {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterFailoverHostAdmissionControlInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterFailoverResourcesAdmissionControlInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClusterFailoverLevelAdmissionControlInfo))]
    public partial class ClusterDasAdmissionControlInfo : DynamicData {
    }
}
