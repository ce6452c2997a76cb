/*
 * Pairs a ProfilePropertyPath with KeyAnyValue parameters; AnswerFile, AnswerFileOptionsCreateSpec
 * and ProfileExecuteResult carry arrays of this type.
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
    public class ProfileDeferredPolicyOptionParameter : DynamicData
    {
        private ProfilePropertyPath inputPathField;

        private KeyAnyValue[] parameterField;

        [XmlElement(Order=0)]
        public ProfilePropertyPath inputPath
        {
            get
            {
                return this.inputPathField;
            }
            set
            {
                this.inputPathField = value;
            }
        }

        /// <summary>
        /// Each KeyAnyValue is written as a separate parameter element, and a null array leaves the
        /// path with no parameters in the XML.
        /// </summary>
        [XmlElement("parameter", Order=1)]
        public KeyAnyValue[] parameter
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
