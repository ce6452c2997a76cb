namespace spbmApi {
    #region

    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    #endregion

    [XmlType(Namespace = "urn:vim25")]
    [Serializable]
    [GeneratedCode("svcutil", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class OpaqueNetworkTargetInfo : VirtualMachineTargetInfo {
        private OpaqueNetworkSummary networkField;

        private bool networkReservationSupportedField;

        private bool networkReservationSupportedFieldSpecified;

        [XmlElement(Order = 0)]
        public OpaqueNetworkSummary network {
            get { return networkField; }
            set { networkField = value; }
        }

        [XmlElement(Order = 1)]
        public bool networkReservationSupported {
            get { return networkReservationSupportedField; }
            set { networkReservationSupportedField = value; }
        }

        [XmlIgnore]
        public bool networkReservationSupportedSpecified {
            get { return networkReservationSupportedFieldSpecified; }
            set { networkReservationSupportedFieldSpecified = value; }
        }
    }
}
