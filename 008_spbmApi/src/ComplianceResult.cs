/*
 * Records one compliance check: a profile reference, a status string, the checked entity, an
 * optional check time and any ComplianceFailure entries.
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
    public class ComplianceResult : DynamicData
    {
        private ManagedObjectReference profileField;

        /// <summary>
        /// Free-form string; nothing here limits it to particular values.
        /// </summary>
        private string complianceStatusField;

        private ManagedObjectReference entityField;

        /// <summary>
        /// Unlike the timestamps on AnswerFile and AnswerFileStatusResult, checkTime has a
        /// Specified partner and so can be absent from the XML.
        /// </summary>
        private System.DateTime checkTimeField;

        private bool checkTimeFieldSpecified;

        private ComplianceFailure[] failureField;

        [XmlElement(Order=0)]
        public ManagedObjectReference profile
        {
            get
            {
                return this.profileField;
            }
            set
            {
                this.profileField = value;
            }
        }

        [XmlElement(Order=1)]
        public string complianceStatus
        {
            get
            {
                return this.complianceStatusField;
            }
            set
            {
                this.complianceStatusField = value;
            }
        }

        [XmlElement(Order=2)]
        public ManagedObjectReference entity
        {
            get
            {
                return this.entityField;
            }
            set
            {
                this.entityField = value;
            }
        }

        [XmlElement(Order=3)]
        public System.DateTime checkTime
        {
            get
            {
                return this.checkTimeField;
            }
            set
            {
                this.checkTimeField = value;
            }
        }

        /// <summary>
        /// Must be set true together with checkTime for the time to be written; for example
        /// checkTime set to a value with this left false yields XML with no checkTime element.
        /// After reading, it is true only if checkTime was present.
        /// </summary>
        [XmlIgnore]
        public bool checkTimeSpecified
        {
            get
            {
                return this.checkTimeFieldSpecified;
            }
            set
            {
                this.checkTimeFieldSpecified = value;
            }
        }

        /// <summary>
        /// Each ComplianceFailure is written as a separate failure element after checkTime, and a
        /// null array produces none.
        /// </summary>
        [XmlElement("failure", Order=4)]
        public ComplianceFailure[] failure
        {
            get
            {
                return this.failureField;
            }
            set
            {
                this.failureField = value;
            }
        }
    }
}
