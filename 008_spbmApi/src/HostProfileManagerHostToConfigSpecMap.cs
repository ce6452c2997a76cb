/*
 * Associates one host reference with one AnswerFileCreateSpec.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class HostProfileManagerHostToConfigSpecMap : DynamicData
    {
        private ManagedObjectReference hostField;

        private AnswerFileCreateSpec configSpecField;

        [XmlElement(Order=0)]
        public ManagedObjectReference host
        {
            get
            {
                return this.hostField;
            }
            set
            {
                this.hostField = value;
            }
        }

        /// <summary>
        /// Declared as the base create spec, so it can hold AnswerFileOptionsCreateSpec or
        /// AnswerFileSerializedCreateSpec; the serializer writes xsi:type to record which, as the
        /// XmlInclude attributes on AnswerFileCreateSpec allow.
        /// </summary>
        [XmlElement(Order=1)]
        public AnswerFileCreateSpec configSpec
        {
            get
            {
                return this.configSpecField;
            }
            set
            {
                this.configSpecField = value;
            }
        }
    }
}
