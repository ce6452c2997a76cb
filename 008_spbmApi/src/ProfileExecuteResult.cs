/*
 * Result record holding a status string, an optional HostConfigSpec, and lists of inapplicable
 * paths, inputs still required and errors.
 */
namespace spbmApi
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlInclude lets a value declared as ProfileExecuteResult carry an
    /// ApplyHostProfileConfigurationSpec, whose extra elements are written after these five.
    /// </summary>
    [XmlInclude(typeof(ApplyHostProfileConfigurationSpec)), XmlType(Namespace="urn:vim25"), Serializable, GeneratedCode("svcutil", "4.6.1055.0"), DebuggerStepThrough]
    [DesignerCategory("code")]
    public class ProfileExecuteResult : DynamicData
    {
        /// <summary>
        /// Plain string; nothing here ties its value to whether requireInput or error have entries.
        /// </summary>
        private string statusField;

        private HostConfigSpec configSpecField;

        private string[] inapplicablePathField;

        private ProfileDeferredPolicyOptionParameter[] requireInputField;

        private ProfileExecuteError[] errorField;

        [XmlElement(Order=0)]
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

        [XmlElement(Order=1)]
        public HostConfigSpec configSpec
        {
            get
            {
                return this.configSpecField;
            }
            set
            {
                this.configSpecField = value;
            }
        }

        /// <summary>
        /// These paths are plain strings, unlike the ProfilePropertyPath objects used inside
        /// requireInput and error.
        /// </summary>
        [XmlElement("inapplicablePath", Order=2)]
        public string[] inapplicablePath
        {
            get
            {
                return this.inapplicablePathField;
            }
            set
            {
                this.inapplicablePathField = value;
            }
        }

        /// <summary>
        /// Each entry is a path plus parameters, the same type that AnswerFile stores in userInput.
        /// </summary>
        [XmlElement("requireInput", Order=3)]
        public ProfileDeferredPolicyOptionParameter[] requireInput
        {
            get
            {
                return this.requireInputField;
            }
            set
            {
                this.requireInputField = value;
            }
        }

        [XmlElement("error", Order=4)]
        public ProfileExecuteError[] error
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
