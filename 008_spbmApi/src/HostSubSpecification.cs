/*
 * Holds a named array of data values together with a creation timestamp.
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
    public class HostSubSpecification : DynamicData
    {
        private string nameField;

        private System.DateTime createdTimeField;

        /// <summary>
        /// Typed sbyte[] rather than byte[], so the serializer writes one data element per value
        /// instead of a single base64 string; a three-item array yields three data elements.
        /// </summary>
        private sbyte[] dataField;

        [XmlElement(Order=0)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <summary>
        /// createdTime has no Specified partner and is written on every serialization, as
        /// DateTime.MinValue when unset.
        /// </summary>
        [XmlElement(Order=1)]
        public System.DateTime createdTime
        {
            get
            {
                return this.createdTimeField;
            }
            set
            {
                this.createdTimeField = value;
            }
        }

        [XmlElement("data", Order=2)]
        public sbyte[] data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
    }
}
