/*
 * Create-spec subtype that supplies its content as a list of ProfileDeferredPolicyOptionParameter
 * objects.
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
    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class AnswerFileOptionsCreateSpec : AnswerFileCreateSpec
    {
        private ProfileDeferredPolicyOptionParameter[] userInputField;

        /// <summary>
        /// Order=0 counts only among this class's own members, so the inherited validating element
        /// comes first; userInput then repeats once per array item with no wrapper.
        /// </summary>
        [XmlElement("userInput", Order=0)]
        public ProfileDeferredPolicyOptionParameter[] userInput
        {
            get
            {
                return this.userInputField;
            }
            set
            {
                this.userInputField = value;
            }
        }
    }
}
