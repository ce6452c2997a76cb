/*
 * Extends ProfileExecuteResult with per-host details: the host, task requirements and
 * descriptions, two optional reboot flags and fault data, so a value declared as
 * ProfileExecuteResult can carry them.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:vim25")]
    [Serializable, GeneratedCode("svcutil", "4.6.1055.0"), DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ApplyHostProfileConfigurationSpec : ProfileExecuteResult
    {
        /// <summary>
        /// All inherited ProfileExecuteResult elements, status through error, are written before
        /// host, because base members come first.
        /// </summary>
        private ManagedObjectReference hostField;

        private string[] taskListRequirementField;

        private LocalizableMessage[] taskDescriptionField;

        private bool rebootStatelessField;

        private bool rebootStatelessFieldSpecified;

        private bool rebootHostField;

        private bool rebootHostFieldSpecified;

        private LocalizedMethodFault faultDataField;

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
        /// Both arrays repeat their element name once per item with no wrapper; two requirements
        /// yield two consecutive taskListRequirement elements.
        /// </summary>
        [XmlElement("taskListRequirement", Order=1)]
        public string[] taskListRequirement
        {
            get
            {
                return this.taskListRequirementField;
            }
            set
            {
                this.taskListRequirementField = value;
            }
        }

        [XmlElement("taskDescription", Order=2)]
        public LocalizableMessage[] taskDescription
        {
            get
            {
                return this.taskDescriptionField;
            }
            set
            {
                this.taskDescriptionField = value;
            }
        }

        /// <summary>
        /// rebootStateless and rebootHost are each written only when their Specified partner is
        /// true; for example rebootHost = true with rebootHostSpecified left false produces no
        /// rebootHost element.
        /// </summary>
        [XmlElement(Order=3)]
        public bool rebootStateless
        {
            get
            {
                return this.rebootStatelessField;
            }
            set
            {
                this.rebootStatelessField = value;
            }
        }

        /// <summary>
        /// Not serialized itself; reading XML that contains rebootStateless sets it to true, which
        /// lets callers tell an explicit false apart from an absent value.
        /// </summary>
        [XmlIgnore]
        public bool rebootStatelessSpecified
        {
            get
            {
                return this.rebootStatelessFieldSpecified;
            }
            set
            {
                this.rebootStatelessFieldSpecified = value;
            }
        }

        [XmlElement(Order=4)]
        public bool rebootHost
        {
            get
            {
                return this.rebootHostField;
            }
            set
            {
                this.rebootHostField = value;
            }
        }

        [XmlIgnore]
        public bool rebootHostSpecified
        {
            get
            {
                return this.rebootHostFieldSpecified;
            }
            set
            {
                this.rebootHostFieldSpecified = value;
            }
        }

        /// <summary>
        /// Last element in the sequence; a null fault leaves it out.
        /// </summary>
        [XmlElement(Order=5)]
        public LocalizedMethodFault faultData
        {
            get
            {
                return this.faultDataField;
            }
            set
            {
                this.faultDataField = value;
            }
        }
    }
}
