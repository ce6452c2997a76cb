/*
 * Reports the outcome of a check for one host: when it was checked, the host reference, a status
 * string and zero or more AnswerFileStatusError entries.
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
    public class AnswerFileStatusResult : DynamicData
    {
        /// <summary>
        /// Has no Specified partner, so checkedTime is written on every serialization, as
        /// DateTime.MinValue when unset.
        /// </summary>
        private System.DateTime checkedTimeField;

        private ManagedObjectReference hostField;

        /// <summary>
        /// Plain string; this class neither checks nor restricts its value, and nothing ties it to
        /// whether error has entries.
        /// </summary>
        private string statusField;

        private AnswerFileStatusError[] errorField;

        [XmlElement(Order=0)]
        public System.DateTime checkedTime
        {
            get
            {
                return this.checkedTimeField;
            }
            set
            {
                this.checkedTimeField = value;
            }
        }

        [XmlElement(Order=1)]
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

        [XmlElement(Order=2)]
        public string status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <summary>
        /// Each error becomes its own error element after status, and a null array produces none.
        /// </summary>
        [XmlElement("error", Order=3)]
        public AnswerFileStatusError[] error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
            }
        }
    }
}
