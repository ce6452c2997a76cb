/*
 * Carries a list of deferred policy option parameters and two timestamps as an XML type in the
 * urn:vim25 namespace, with elements written in their Order sequence after any members inherited
 * from DynamicData.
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
    public class AnswerFile : DynamicData
    {
        private ProfileDeferredPolicyOptionParameter[] userInputField;

        private System.DateTime createdTimeField;

        private System.DateTime modifiedTimeField;

        /// <summary>
        /// Each array item is written as its own userInput element with no wrapper, and a null
        /// array writes no userInput elements at all.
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

        /// <summary>
        /// Neither timestamp has a Specified partner, so the serializer writes both every time, and
        /// an unset one goes out as DateTime.MinValue.
        /// </summary>
        [XmlElement(Order=1)]
        public System.DateTime createdTime
        {
            get
            {
                return this.createdTimeField;
            }
            set
            {
                this.createdTimeField = value;
            }
        }

        [XmlElement(Order=2)]
        public System.DateTime modifiedTime
        {
            get
            {
                return this.modifiedTimeField;
            }
            set
            {
                this.modifiedTimeField = value;
            }
        }
    }
}
