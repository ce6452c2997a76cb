/*
 * A pair of strings, policyId and parameter, used as one entry of ProfileMetadata.sortSpec.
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
    [DebuggerStepThrough]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class ProfileMetadataProfileSortSpec : DynamicData
    {
        private string policyIdField;

        /// <summary>
        /// A single string, unlike the parameter arrays on other types here; null omits the
        /// element.
        /// </summary>
        private string parameterField;

        [XmlElement(Order=0)]
        public string policyId
        {
            get
            {
                return this.policyIdField;
            }
            set
            {
                this.policyIdField = value;
            }
        }

        [XmlElement(Order=1)]
        public string parameter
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
