/*
 * Expression subtype that combines other expressions, referred to by name, under one operator
 * string.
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
    public class ProfileCompositeExpression : ProfileExpression
    {
        private string operatorField;

        private string[] expressionNameField;

        /// <summary>
        /// The @ only escapes the C# keyword; the XML element is named operator.
        /// </summary>
        [XmlElement(Order=0)]
        public string @operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorField = value;
            }
        }

        /// <summary>
        /// Holds names rather than nested objects; each entry becomes its own expressionName
        /// element, after the inherited id, displayName and negated elements and after operator.
        /// </summary>
        [XmlElement("expressionName", Order=1)]
        public string[] expressionName
        {
            get
            {
                return this.expressionNameField;
            }
            set
            {
                this.expressionNameField = value;
            }
        }
    }
}
