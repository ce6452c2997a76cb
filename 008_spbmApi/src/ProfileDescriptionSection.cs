/*
 * Combines one ExtendedElementDescription with a list of LocalizableMessage entries.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:vim25")]
    [DesignerCategory("code")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0"), DebuggerStepThrough]
    public class ProfileDescriptionSection : DynamicData
    {
        private ExtendedElementDescription descriptionField;

        private LocalizableMessage[] messageField;

        /// <summary>
        /// Written first; null leaves out the description element.
        /// </summary>
        [XmlElement(Order=0)]
        public ExtendedElementDescription description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// The messages follow as repeated message elements, one per entry, with no enclosing
        /// element.
        /// </summary>
        [XmlElement("message", Order=1)]
        public LocalizableMessage[] message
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
