/*
 * Expression subtype holding an expression type string and its KeyAnyValue parameters.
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
    public class ProfileSimpleExpression : ProfileExpression
    {
        private string expressionTypeField;

        private KeyAnyValue[] parameterField;

        [XmlElement(Order=0)]
        public string expressionType
        {
            get
            {
                return this.expressionTypeField;
            }
            set
            {
                this.expressionTypeField = value;
            }
        }

        /// <summary>
        /// Written after the inherited id, displayName and negated elements and after
        /// expressionType, one parameter element per item.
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
