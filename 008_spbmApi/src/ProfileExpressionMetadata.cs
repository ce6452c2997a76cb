/*
 * Describes one expression by an ExtendedElementDescription and lists metadata for its parameters.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DebuggerStepThrough]
    [XmlType(Namespace="urn:vim25")]
    [DesignerCategory("code")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class ProfileExpressionMetadata : DynamicData
    {
        private ExtendedElementDescription expressionIdField;

        /// <summary>
        /// Uses the same ProfileParameterMetadata type as the policy option metadata, with each
        /// entry written as a parameter element.
        /// </summary>
        private ProfileParameterMetadata[] parameterField;

        /// <summary>
        /// expressionId is a description object, not a string id.
        /// </summary>
        [XmlElement(Order=0)]
        public ExtendedElementDescription expressionId
        {
            get
            {
                return this.expressionIdField;
            }
            set
            {
                this.expressionIdField = value;
            }
        }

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
