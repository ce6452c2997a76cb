using System;
using System.Runtime.Serialization;

namespace EvveVex.Executive.Scsi
{
    /// <summary>
    /// The logical unit number a virtual disk is served under; the default lets the service choose.
    /// </summary>
    [DataContract]
    public struct LUN
    {
    }

    /// <summary>
    /// The kind of a SCSI port.
    /// </summary>
    public enum ScsiPortType
    {
        Virtual_iSCSI_Initiator
    }

    /// <summary>
    /// Whether a port starts sessions (initiator) or takes them (target).
    /// </summary>
    public enum ScsiMode
    {
        Initiator,
        Target
    }

    /// <summary>
    /// What a server port is used for; a port may serve both roles.
    /// </summary>
    [Flags]
    public enum PortRole
    {
        None = 0,
        Mirror = 1,
        Target = 2
    }
}
