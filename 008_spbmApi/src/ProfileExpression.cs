/*
 * Base expression type with an id, a display name and a negation flag, extended by the composite
 * and simple expression types named in XmlInclude.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// Because both subtypes are included, an element declared as ProfileExpression is read back as
    /// the subtype given by its xsi:type.
    /// </summary>
    [XmlInclude(typeof(ProfileCompositeExpression)), XmlInclude(typeof(ProfileSimpleExpression))]
    [DebuggerStepThrough]
    [XmlType(Namespace="urn:vim25")]
    [DesignerCategory("code")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0")]
    public class ProfileExpression : DynamicData
    {
        private string idField;

        private string displayNameField;

        private bool negatedField;

        [XmlElement(Order=0)]
        public string id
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

        [XmlElement(Order=1)]
        public string displayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }

        /// <summary>
        /// Has no Specified partner, so negated is written even when false.
        /// </summary>
        [XmlElement(Order=2)]
        public bool negated
        {
            get
            {
                return this.negatedField;
            }
            set
            {
                this.negatedField = value;
            }
        }
    }
}
