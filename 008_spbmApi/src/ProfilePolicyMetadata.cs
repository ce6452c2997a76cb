/*
 * Describes one policy by its ExtendedElementDescription and lists the options it may take.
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
    public class ProfilePolicyMetadata : DynamicData
    {
        private ExtendedElementDescription idField;

        private ProfilePolicyOptionMetadata[] possibleOptionField;

        [XmlElement(Order=0)]
        public ExtendedElementDescription id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// Declared as the base option metadata, so entries may be
        /// UserInputRequiredParameterMetadata or ProfileCompositePolicyOptionMetadata, told apart
        /// by xsi:type; each is written as a possibleOption element.
        /// </summary>
        [XmlElement("possibleOption", Order=1)]
        public ProfilePolicyOptionMetadata[] possibleOption
        {
            get
            {
                return this.possibleOptionField;
            }
            set
            {
                this.possibleOptionField = value;
            }
        }
    }
}
