/*
 * Describes a profile type's shape as a name plus child properties, and together with
 * ProfileProfileStructureProperty it forms a recursive tree.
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
    public class ProfileProfileStructure : DynamicData
    {
        private string profileTypeNameField;

        private ProfileProfileStructureProperty[] childField;

        [XmlElement(Order=0)]
        public string profileTypeName
        {
            get
            {
                return this.profileTypeNameField;
            }
            set
            {
                this.profileTypeNameField = value;
            }
        }

        /// <summary>
        /// Each child is a property whose element may hold another ProfileProfileStructure, so the
        /// data sets the nesting depth; a null array ends a branch.
        /// </summary>
        [XmlElement("child", Order=1)]
        public ProfileProfileStructureProperty[] child
        {
            get
            {
                return this.childField;
            }
            set
            {
                this.childField = value;
            }
        }
    }
}
