/*
 * Pairs a ProfilePropertyPath with a LocalizableMessage as one error entry, and
 * AnswerFileStatusResult holds these in its error array.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class AnswerFileStatusError : DynamicData
    {
        /// <summary>
        /// Path part of the entry, written first as userInputPath; null leaves the element out.
        /// </summary>
        private ProfilePropertyPath userInputPathField;

        /// <summary>
        /// Message for the entry, written second as errMsg.
        /// </summary>
        private LocalizableMessage errMsgField;

        [XmlElement(Order=0)]
        public ProfilePropertyPath userInputPath
        {
            get
            {
                return this.userInputPathField;
            }
            set
            {
                this.userInputPathField = value;
            }
        }

        [XmlElement(Order=1)]
        public LocalizableMessage errMsg
        {
            get
            {
                return this.errMsgField;
            }
            set
            {
                this.errMsgField = value;
            }
        }
    }
}
