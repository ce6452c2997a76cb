using System.Runtime.Serialization;
using EvveVex.Executive.iSCSI;
using EvveVex.Executive.Scsi;

namespace EvveVex.Executive
{
    /// <summary>
    /// The server group; OurGroup marks the group of the server the caller is connected to.
    /// </summary>
    [DataContract]
    public class ServerGroupData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool OurGroup { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool SystemManagedMirroringEnabled { get; set; }
    }

    /// <summary>
    /// A storage server of the group.
    /// </summary>
    [DataContract]
    public class ServerHostData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public string GroupId { get; set; }

        /// <summary>
        /// The version of the server's software (a Version in text).
        /// </summary>
        [DataMember]
        public string ProductBuild { get; set; }

        /// <summary>
        /// The client host (hypervisor) the server runs on, if any.
        /// </summary>
        [DataMember]
        public string HypervisorHostId { get; set; }
    }

    /// <summary>
    /// A client host that the servers serve virtual disks to.
    /// </summary>
    [DataContract]
    [KnownType(typeof(VimHostData))]
    [KnownType(typeof(VimClientHostData))]
    public class ClientHostData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public ClientMachineType Type { get; set; }

        [DataMember]
        public PathPolicy PathPolicy { get; set; }

        [DataMember]
        public bool AluaSupport { get; set; }

        [DataMember]
        public bool MpioCapable { get; set; }
    }

    /// <summary>
    /// A client host that is a hypervisor (an ESXi host).
    /// </summary>
    [DataContract]
    public class VimHostData : ClientHostData
    {
    }

    /// <summary>
    /// A hypervisor client found through a registered vCenter connector.
    /// </summary>
    [DataContract]
    public class VimClientHostData : VimHostData
    {
        [DataMember]
        public string ConnectorId { get; set; }
    }

    /// <summary>
    /// The address and login of a vCenter that the service reads its hypervisors from.
    /// </summary>
    [DataContract]
    public class ConnectionBinding
    {
        [DataMember]
        public string Endpoint { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }
    }

    /// <summary>
    /// A SCSI port of a server or of a client host; HostId is empty while the port is unassigned.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ServerScsiPortData))]
    [KnownType(typeof(ServeriScsiPortData))]
    [KnownType(typeof(ServerMSiScsiInitiatorData))]
    public class ScsiPortData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string HostId { get; set; }

        [DataMember]
        public string PortName { get; set; }

        [DataMember]
        public ScsiPortType PortType { get; set; }

        [DataMember]
        public ScsiMode PortMode { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The port's name for display, with the host it belongs to.
        /// </summary>
        [DataMember]
        public string ExtendedCaption { get; set; }
    }

    /// <summary>
    /// A port of a storage server.
    /// </summary>
    [DataContract]
    public class ServerScsiPortData : ScsiPortData
    {
        [DataMember]
        public ServerPortPropertiesData ServerPortProperties { get; set; }
    }

    /// <summary>
    /// A server iSCSI port (a network connection the server serves and mirrors over).
    /// </summary>
    [DataContract]
    public class ServeriScsiPortData : ServerScsiPortData
    {
        [DataMember]
        public iScsiPortIdInfo IdInfo { get; set; }

        [DataMember]
        public iScsiPortConfigInfo PortConfigInfo { get; set; }

        [DataMember]
        public iScsiPortStateInfo IScsiPortStateInfo { get; set; }
    }

    /// <summary>
    /// A server's iSCSI initiator, which logs in to other servers' mirror ports.
    /// </summary>
    [DataContract]
    public class ServerMSiScsiInitiatorData : ScsiPortData
    {
    }

    /// <summary>
    /// The properties of a server port.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ServeriScsiPortPropertiesData))]
    public class ServerPortPropertiesData
    {
        [DataMember]
        public PortRole Role { get; set; }

        [DataMember]
        public string PortGroup { get; set; }
    }

    /// <summary>
    /// The properties of a server iSCSI port, as set by SetServerPortProperties.
    /// </summary>
    [DataContract]
    public class ServeriScsiPortPropertiesData : ServerPortPropertiesData
    {
        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public string Alias { get; set; }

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
        public iScsiPortalConfig[] IScsiPortalsConfig { get; set; }

        [DataMember]
        public int RecoveryLevel { get; set; }

        [DataMember]
        public ScsiMode ScsiMode { get; set; }

        [DataMember]
        public string SessionParams { get; set; }

        [DataMember]
        public int TPGT { get; set; }
    }

    /// <summary>
    /// An iSCSI session from an initiator port to a target portal.
    /// </summary>
    [DataContract]
    public class iScsiSessionData
    {
        [DataMember]
        public string Id { get; set; }
    }

    /// <summary>
    /// A physical disk of a server; a free disk is neither partitioned nor in use (in a pool).
    /// </summary>
    [DataContract]
    public class PhysicalDiskData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string HostId { get; set; }

        [DataMember]
        public string UniqueIdentifier { get; set; }

        [DataMember]
        public DataSize Size { get; set; }

        [DataMember]
        public bool InUse { get; set; }

        [DataMember]
        public bool Partitioned { get; set; }
    }

    /// <summary>
    /// A disk pool of a server, made of physical disks and allocated in chunks.
    /// </summary>
    [DataContract]
    public class DiskPoolData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string ServerId { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public DataSize ChunkSize { get; set; }
    }

    /// <summary>
    /// A long operation the service runs, such as the creation of a pool.
    /// </summary>
    [DataContract]
    public class OperationData
    {
        [DataMember]
        public string Id { get; set; }
    }

    /// <summary>
    /// The performance counters of one object; PerformanceData's type follows the object's kind.
    /// </summary>
    [DataContract]
    [KnownType(typeof(DiskPoolPerformance))]
    public class PerformanceInstanceData
    {
        [DataMember]
        public string ObjectId { get; set; }

        [DataMember]
        public object PerformanceData { get; set; }
    }

    /// <summary>
    /// The performance counters of a disk pool.
    /// </summary>
    [DataContract]
    public class DiskPoolPerformance
    {
        [DataMember]
        public ulong BytesAvailable { get; set; }
    }

    /// <summary>
    /// A virtual disk the servers serve to client hosts.
    /// </summary>
    [DataContract]
    public class VirtualDiskData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public DataSize Size { get; set; }

        /// <summary>
        /// The disk's SCSI device id (NAA), as hex digits; hosts name the disk "naa." and these.
        /// </summary>
        [DataMember]
        public string ScsiDeviceIdString { get; set; }

        /// <summary>
        /// Whether the servers serve the disk's data; a new source is brought up to date first.
        /// </summary>
        [DataMember]
        public bool Online { get; set; }
    }

    /// <summary>
    /// The settings new virtual disks are made from: their pools, layout and alias.
    /// </summary>
    [DataContract]
    public class VirtualDiskTemplateData
    {
        [DataMember]
        public string Alias { get; set; }

        [DataMember]
        public string VirtualDiskAlias { get; set; }

        [DataMember]
        public VirtualDiskType VirtualDiskType { get; set; }

        [DataMember]
        public string FirstDiskPoolId { get; set; }

        [DataMember]
        public string SecondDiskPoolId { get; set; }

        [DataMember]
        public string DefaultSnapshotPoolId { get; set; }

        [DataMember]
        public bool UseRedundantMirrorMappings { get; set; }

        [DataMember]
        public bool WriteThroughEnabled { get; set; }
    }

    /// <summary>
    /// A user of the service.
    /// </summary>
    [DataContract]
    public class UserData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

    /// <summary>
    /// A role: a set of privileges users are assigned.
    /// </summary>
    [DataContract]
    public class RoleData
    {
        [DataMember]
        public string Id { get; set; }
    }

    /// <summary>
    /// The assignment of a role to a user.
    /// </summary>
    [DataContract]
    public class UserRoleRelationData
    {
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string RoleId { get; set; }
    }
}
