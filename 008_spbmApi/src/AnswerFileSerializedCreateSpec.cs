/*
 * Create-spec subtype that supplies its content as a single string in answerFileConfigString
 * instead of a parameter list.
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
    public class AnswerFileSerializedCreateSpec : AnswerFileCreateSpec
    {
        private string answerFileConfigStringField;

        /// <summary>
        /// Written after the inherited validating element, and a null string leaves the element
        /// out.
        /// </summary>
        [XmlElement(Order=0)]
        public string answerFileConfigString
        {
            get
            {
                return this.answerFileConfigStringField;
            }
            set
            {
                this.answerFileConfigStringField = value;
            }
        }
    }
}
