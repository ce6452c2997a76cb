using System.Runtime.Serialization;

namespace EvveVex.Executive.iSCSI
{
    /// <summary>
    /// The state of an iSCSI portal.
    /// </summary>
    public enum PortalState
    {
        Listening
    }

    /// <summary>
    /// Identifies a server iSCSI port by the network connection it is bound to.
    /// </summary>
    [DataContract]
    public class iScsiPortIdInfo
    {
        [DataMember]
        public string ConnectionName { get; set; }
    }

    /// <summary>
    /// An address and TCP port an iSCSI target listens on.
    /// </summary>
    [DataContract]
    public class iScsiPortalConfig
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public ushort TcpPort { get; set; }
    }

    /// <summary>
    /// The iSCSI settings of a server port.
    /// </summary>
    [DataContract]
    public class iScsiPortConfigInfo
    {
        [DataMember]
        public string Authentication { get; set; }

        [DataMember]
        public string AutoLoginMode { get; set; }

        [DataMember]
        public bool DisablePortWhileStopped { get; set; }

        [DataMember]
        public string Discovery { get; set; }

        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public string ISID { get; set; }

        [DataMember]
        public int MaxActiveICommands { get; set; }

        [DataMember]
        public int MaxActiveTCommands { get; set; }

        [DataMember]
        public string NodeName { get; set; }

        [DataMember]
        public iScsiPortalConfig[] PortalsConfig { get; set; }

        [DataMember]
        public int RecoveryLevel { get; set; }

        [DataMember]
        public Scsi.ScsiMode ScsiMode { get; set; }

        [DataMember]
        public string SessionParams { get; set; }

        [DataMember]
        public int TPGT { get; set; }
    }

    /// <summary>
    /// The state of one portal of a server iSCSI port.
    /// </summary>
    [DataContract]
    public class iScsiPortalStateInfo
    {
        [DataMember]
        public PortalState State { get; set; }
    }

    /// <summary>
    /// The state of a server iSCSI port's portals.
    /// </summary>
    [DataContract]
    public class iScsiPortStateInfo
    {
        [DataMember]
        public iScsiPortalStateInfo[] PortalsState { get; set; }
    }
}
