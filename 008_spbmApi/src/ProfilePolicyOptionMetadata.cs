/*
 * Base metadata for a policy option: an identifying description and its parameter metadata,
 * extended by the two subtypes named in XmlInclude.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlInclude(typeof(UserInputRequiredParameterMetadata)), XmlInclude(typeof(ProfileCompositePolicyOptionMetadata))]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:vim25")]
    [DesignerCategory("code")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class ProfilePolicyOptionMetadata : DynamicData
    {
        private ExtendedElementDescription idField;

        private ProfileParameterMetadata[] parameterField;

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
        /// Subtypes add their own elements after these two; for example
        /// UserInputRequiredParameterMetadata writes id, then the parameter entries, then the
        /// userInputParameter entries.
        /// </summary>
        [XmlElement("parameter", Order=1)]
        public ProfileParameterMetadata[] parameter
        {
            get
            {
                return this.parameterField;
            }
            set
            {
                this.parameterField = value;
            }
        }
    }
}
