/*
 * Metadata for a profile type: a key, the type name, a description, sort specs, and category and
 * component strings, written in that order.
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
    public class ProfileMetadata : DynamicData
    {
        /// <summary>
        /// key and profileTypeName are independent strings, and nothing here relates one to the
        /// other.
        /// </summary>
        private string keyField;

        private string profileTypeNameField;

        /// <summary>
        /// Uses ExtendedDescription, unlike the ExtendedElementDescription used by the other
        /// metadata types here.
        /// </summary>
        private ExtendedDescription descriptionField;

        private ProfileMetadataProfileSortSpec[] sortSpecField;

        private string profileCategoryField;

        private string profileComponentField;

        [XmlElement(Order=0)]
        public string key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        [XmlElement(Order=1)]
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

        [XmlElement(Order=2)]
        public ExtendedDescription description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <summary>
        /// Each sort spec is a policyId and parameter string pair written as its own sortSpec
        /// element; with two specs the XML holds two consecutive sortSpec elements between
        /// description and profileCategory.
        /// </summary>
        [XmlElement("sortSpec", Order=3)]
        public ProfileMetadataProfileSortSpec[] sortSpec
        {
            get
            {
                return this.sortSpecField;
            }
            set
            {
                this.sortSpecField = value;
            }
        }

        /// <summary>
        /// profileCategory and profileComponent come last, and a null value leaves its element out.
        /// </summary>
        [XmlElement(Order=4)]
        public string profileCategory
        {
            get
            {
                return this.profileCategoryField;
            }
            set
            {
                this.profileCategoryField = value;
            }
        }

        [XmlElement(Order=5)]
        public string profileComponent
        {
            get
            {
                return this.profileComponentField;
            }
            set
            {
                this.profileComponentField = value;
            }
        }
    }
}
