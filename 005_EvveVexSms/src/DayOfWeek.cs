namespace EvveVex.Sms
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    public enum DayOfWeek
    {
        /// <remarks/>
        sunday,

        /// <remarks/>
        monday,

        /// <remarks/>
        tuesday,

        /// <remarks/>
        wednesday,

        /// <remarks/>
        thursday,

        /// <remarks/>
        friday,

        /// <remarks/>
        saturday,
    }
}
