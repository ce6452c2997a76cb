namespace EvveVex.Sms
{
    /// <summary>
    /// Specifies the available array update operations .
    ///
    ///                <dl>
    ///                   <dt>add</dt>
    ///                       <dd>
    ///                          Add new item to existing array
    ///                       </dd>
    ///                   <dt>remove</dt>
    ///                       <dd>
    ///                          Remove item from existing array
    ///                       </dd>
    ///                   <dt>edit</dt>
    ///                       <dd>
    ///                          Edit item from existing array
    ///                       </dd>
    ///                   </dl>
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    public enum ArrayUpdateOperation
    {
        /// <remarks/>
        add,

        /// <remarks/>
        remove,

        /// <remarks/>
        edit,
    }
}
