/*
 * One named property in a ProfileProfileStructure tree, flagged as an array or not, with the
 * structure of its element type.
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
    public class ProfileProfileStructureProperty : DynamicData
    {
        private string propertyNameField;

        /// <summary>
        /// Has no Specified partner, so array is written on every serialization and is false when
        /// unset.
        /// </summary>
        private bool arrayField;

        private ProfileProfileStructure elementField;

        [XmlElement(Order=0)]
        public string propertyName
        {
            get
            {
                return this.propertyNameField;
            }
            set
            {
                this.propertyNameField = value;
            }
        }

        [XmlElement(Order=1)]
        public bool array
        {
            get
            {
                return this.arrayField;
            }
            set
            {
                this.arrayField = value;
            }
        }

        /// <summary>
        /// Points back to ProfileProfileStructure, which closes the recursion; the serializer
        /// follows it depth-first, and an object graph that loops back on itself makes
        /// serialization fail with a circular-reference error.
        /// </summary>
        [XmlElement(Order=2)]
        public ProfileProfileStructure element
        {
            get
            {
                return this.elementField;
            }
            set
            {
                this.elementField = value;
            }
        }
    }
}
