/*
 * Base XML type for the two create-spec subtypes named in its XmlInclude attributes, carrying only
 * an optional validating flag.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlInclude(typeof(AnswerFileOptionsCreateSpec)), XmlInclude(typeof(AnswerFileSerializedCreateSpec)), XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class AnswerFileCreateSpec : DynamicData
    {
        private bool validatingField;

        /// <summary>
        /// Controls whether validating is written: when false the validating element is left out,
        /// and deserialization sets it to true when the element is present.
        /// </summary>
        private bool validatingFieldSpecified;

        [XmlElement(Order=0)]
        public bool validating
        {
            get
            {
                return this.validatingField;
            }
            set
            {
                this.validatingField = value;
            }
        }

        [XmlIgnore]
        public bool validatingSpecified
        {
            get
            {
                return this.validatingFieldSpecified;
            }
            set
            {
                this.validatingFieldSpecified = value;
            }
        }
    }
}
