/*
 * Option metadata subtype that lists the parameters needing user input separately from the
 * inherited parameter list.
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
    public class UserInputRequiredParameterMetadata : ProfilePolicyOptionMetadata
    {
        private ProfileParameterMetadata[] userInputParameterField;

        /// <summary>
        /// Uses the same ProfileParameterMetadata type as the inherited parameter array; these
        /// entries follow those, each as a userInputParameter element.
        /// </summary>
        [XmlElement("userInputParameter", Order=0)]
        public ProfileParameterMetadata[] userInputParameter
        {
            get
            {
                return this.userInputParameterField;
            }
            set
            {
                this.userInputParameterField = value;
            }
        }
    }
}
