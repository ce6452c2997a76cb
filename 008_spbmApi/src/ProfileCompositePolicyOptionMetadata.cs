/*
 * Policy option metadata subtype that adds a list of option strings.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0"), DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ProfileCompositePolicyOptionMetadata : ProfilePolicyOptionMetadata
    {
        private string[] optionField;

        /// <summary>
        /// Written after the inherited id and parameter elements, one option element per string.
        /// </summary>
        [XmlElement("option", Order=0)]
        public string[] option
        {
            get
            {
                return this.optionField;
            }
            set
            {
                this.optionField = value;
            }
        }
    }
}
