namespace EvveVex.Sms {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortgroupDestroyedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortgroupReconfiguredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortgroupRenamedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortgroupCreatedEvent))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class DVPortgroupEvent : Event {
    }
}
