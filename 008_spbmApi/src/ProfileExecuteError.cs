/*
 * One error entry pairing a ProfilePropertyPath with a LocalizableMessage; ProfileExecuteResult
 * keeps a list of them.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DesignerCategory("code")]
    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0"), DebuggerStepThrough]
    public class ProfileExecuteError : DynamicData
    {
        /// <summary>
        /// path comes first and message second, matching their Order values, and null values are
        /// omitted.
        /// </summary>
        private ProfilePropertyPath pathField;

        private LocalizableMessage messageField;

        [XmlElement(Order=0)]
        public ProfilePropertyPath path
        {
            get
            {
                return this.pathField;
            }
            set
            {
                this.pathField = value;
            }
        }

        [XmlElement(Order=1)]
        public LocalizableMessage message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
}
