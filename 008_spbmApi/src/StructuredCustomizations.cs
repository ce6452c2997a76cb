/*
 * Customization subtype that attaches an AnswerFile to one entity reference.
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
    public class StructuredCustomizations : HostProfilesEntityCustomizations
    {
        /// <summary>
        /// entity is only a reference, and null leaves the element out.
        /// </summary>
        private ManagedObjectReference entityField;

        /// <summary>
        /// Holds the whole AnswerFile, so its userInput, createdTime and modifiedTime elements are
        /// nested inside the customizations element.
        /// </summary>
        private AnswerFile customizationsField;

        [XmlElement(Order=0)]
        public ManagedObjectReference entity
        {
            get
            {
                return this.entityField;
            }
            set
            {
                this.entityField = value;
            }
        }

        [XmlElement(Order=1)]
        public AnswerFile customizations
        {
            get
            {
                return this.customizationsField;
            }
            set
            {
                this.customizationsField = value;
            }
        }
    }
}
