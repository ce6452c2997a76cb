/*
 * Describes one parameter: its identity, a type name, whether it is optional, a default value, and
 * three optional flags for hidden, security-sensitive and read-only.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [DesignerCategory("code")]
    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0"), DebuggerStepThrough]
    public class ProfileParameterMetadata : DynamicData
    {
        private ExtendedElementDescription idField;

        /// <summary>
        /// The type is held as text, and defaultValue is not checked against it.
        /// </summary>
        private string typeField;

        /// <summary>
        /// optional has no Specified partner, so it is written every time and is false by default.
        /// </summary>
        private bool optionalField;

        private object defaultValueField;

        private bool hiddenField;

        private bool hiddenFieldSpecified;

        private bool securitySensitiveField;

        private bool securitySensitiveFieldSpecified;

        private bool readOnlyField;

        private bool readOnlyFieldSpecified;

        [XmlElement(Order=0)]
        public ExtendedElementDescription id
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
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlElement(Order=2)]
        public bool optional
        {
            get
            {
                return this.optionalField;
            }
            set
            {
                this.optionalField = value;
            }
        }

        /// <summary>
        /// Typed as object, so the serializer writes an xsi:type attribute with the value and uses
        /// that attribute to choose the type when reading back.
        /// </summary>
        [XmlElement(Order=3)]
        public object defaultValue
        {
            get
            {
                return this.defaultValueField;
            }
            set
            {
                this.defaultValueField = value;
            }
        }

        /// <summary>
        /// hidden, securitySensitive and readOnly each depend on their Specified partner, and only
        /// a true partner puts the element into the XML.
        /// </summary>
        [XmlElement(Order=4)]
        public bool hidden
        {
            get
            {
                return this.hiddenField;
            }
            set
            {
                this.hiddenField = value;
            }
        }

        /// <summary>
        /// Set by the serializer when hidden appears in the input; for example input with hidden
        /// false gives hidden = false and hiddenSpecified = true, while input without it leaves
        /// both false.
        /// </summary>
        [XmlIgnore]
        public bool hiddenSpecified
        {
            get
            {
                return this.hiddenFieldSpecified;
            }
            set
            {
                this.hiddenFieldSpecified = value;
            }
        }

        [XmlElement(Order=5)]
        public bool securitySensitive
        {
            get
            {
                return this.securitySensitiveField;
            }
            set
            {
                this.securitySensitiveField = value;
            }
        }

        [XmlIgnore]
        public bool securitySensitiveSpecified
        {
            get
            {
                return this.securitySensitiveFieldSpecified;
            }
            set
            {
                this.securitySensitiveFieldSpecified = value;
            }
        }

        /// <summary>
        /// readOnly is not a C# keyword, so the @ changes nothing and the element name is readOnly.
        /// </summary>
        [XmlElement(Order=6)]
        public bool @readOnly
        {
            get
            {
                return this.readOnlyField;
            }
            set
            {
                this.readOnlyField = value;
            }
        }

        [XmlIgnore]
        public bool readOnlySpecified
        {
            get
            {
                return this.readOnlyFieldSpecified;
            }
            set
            {
                this.readOnlyFieldSpecified = value;
            }
        }
    }
}
