namespace EvveVex.Sms
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    public enum DrsBehavior
    {
        /// <remarks/>
        manual,

        /// <remarks/>
        partiallyAutomated,

        /// <remarks/>
        fullyAutomated,
    }
}
