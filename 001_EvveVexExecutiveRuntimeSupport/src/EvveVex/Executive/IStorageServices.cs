using System.ServiceModel;
using EvveVex.Executive.Scsi;

namespace EvveVex.Executive
{
    /// <summary>
    /// What every public service of a storage server offers: the subscription to its callbacks.
    /// </summary>
    [ServiceContract]
    public interface IPublicService
    {
        /// <summary>
        /// Subscribes the calling session to the named callbacks (none: the session takes no
        /// reports); DuplexProxyBase calls it when it opens its channel.
        /// </summary>
        [OperationContract]
        void Subscribe(string[] callbacks);
    }

    /// <summary>
    /// The storage service of a storage server: its server group, servers, disks, pools, ports,
    /// client hosts, users and roles. Ids are those the service gives out; an unknown id is refused.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IStorageServicesCallback))]
    public interface IStorageServices : IPublicService
    {
        [OperationContract]
        ServerGroupData[] GetServerGroups();

        [OperationContract]
        void SetServerGroupProperties(string groupId, string alias, string description);

        [OperationContract]
        void ToggleServerGroupSystemManagedMirroringEnabled(string groupId, bool enabled);

        [OperationContract]
        ServerHostData[] GetServers();

        /// <summary>
        /// Joins the server at the address (which runs the service too) to this server's group.
        /// </summary>
        [OperationContract]
        ServerHostData AddServer(string address, bool nofo);

        [OperationContract]
        void SetBackupStorageFolder(string serverId, string folder);

        /// <summary>
        /// Makes the client host the hypervisor the server runs on.
        /// </summary>
        [OperationContract]
        void SetHypervisorHost(string serverId, string clientId);

        [OperationContract]
        PhysicalDiskData[] GetPhysicalDisks();

        [OperationContract]
        DiskPoolData[] GetDiskPools();

        /// <summary>
        /// The alias the next pool made on the server gets unless another is given.
        /// </summary>
        [OperationContract]
        string GetNextPoolAlias(string serverId);

        /// <summary>
        /// Starts making a pool of the server's free physical disks (each with its tier); the pool
        /// exists once the operation is completed. Block size in bytes, chunk size in blocks. The
        /// last flag's name is a guess: the callers pass false.
        /// </summary>
        [OperationContract]
        OperationData StartCreatePoolEx(string serverId, uint blockSize, uint chunkSize, string poolAlias, string description,
            string[] physicalDiskIds, int[] physicalDiskTiers, int maxTierNumber, int tierReservedPct, bool deduplication);

        [OperationContract]
        DiskPoolData CompleteCreatePoolEx(string operationId);

        /// <summary>
        /// Makes the pool the store of the server's mapping data.
        /// </summary>
        [OperationContract]
        void DesignateMapStore(string serverId, string poolId);

        [OperationContract]
        PerformanceInstanceData[] GetPerformanceByType(PerformanceType type);

        [OperationContract]
        VirtualDiskData[] GetVirtualDisks();

        [OperationContract]
        VirtualDiskTemplateData[] GetVirtualDiskTemplates();

        [OperationContract]
        VirtualDiskTemplateData CreateVirtualDiskTemplate(VirtualDiskTemplateData template);

        [OperationContract]
        void ServeVirtualDisksToHost(string hostId, string[] virtualDiskIds, bool redundancy, LUN lun);

        [OperationContract]
        ScsiPortData[] GetPorts();

        [OperationContract]
        ScsiPortData[] GetiScsiPorts();

        [OperationContract]
        ScsiPortData RegisterPort(ScsiPortData port);

        [OperationContract]
        void AssignPort(string hostId, string portId);

        [OperationContract]
        void SetPortProperties(string portId, string alias, string description);

        [OperationContract]
        void SetServerPortProperties(string portId, ServerPortPropertiesData properties);

        /// <summary>
        /// Adds the target portal at the address to the initiator port; returns the sessions it
        /// opens, which LoginTarget logs in.
        /// </summary>
        [OperationContract]
        iScsiSessionData[] AddTargetPortal(string initiatorPortId, string address, ushort tcpPort);

        [OperationContract]
        void LoginTarget(string sessionId);

        [OperationContract]
        ClientHostData[] GetClients();

        /// <summary>
        /// Registers the client host with the servers that will serve it.
        /// </summary>
        [OperationContract]
        ClientHostData RegisterClientEx(ClientHostData host, string[] serverIds);

        [OperationContract]
        void SetClientProperties(string clientId, string hostName, string description, ClientMachineType type,
            PathPolicy pathPolicy, string[] serverIds);

        /// <summary>
        /// Registers a vCenter, whose ESXi hosts the service then lists among its clients
        /// (VimClientHostData) and sets up their paths to the servers. The flags' names are guesses:
        /// the callers pass false, true, false.
        /// </summary>
        [OperationContract]
        void RegisterVimConnector(ConnectionBinding binding, bool replaceExisting, bool configurePaths, bool vvolEnabled);

        [OperationContract]
        void UnregisterVimConnector(string connectorId);

        /// <summary>
        /// Creates a user; the description and e-mail address may be empty.
        /// </summary>
        [OperationContract]
        UserData CreateUser(string name, string description, string emailAddress);

        [OperationContract]
        RoleData[] GetRoles();

        [OperationContract]
        void AssignRole(string userId, string roleId);

        /// <summary>
        /// Creates a virtual disk of the size, its data in the pool.
        /// </summary>
        [OperationContract]
        VirtualDiskData CreateVirtualDisk(string alias, DataSize size, string poolId);

        /// <summary>
        /// Mirrors the virtual disk into the pool, which is on a server that holds no other source of it.
        /// </summary>
        [OperationContract]
        VirtualDiskData AddVirtualDiskMirror(string virtualDiskId, string poolId);

        // ---- Called by the storage-server deployments (SmartDeployment/Templates/SSV). ----

        /// <summary>
        /// Gives the server's storage a cache of the size, taken from the server's memory.
        /// </summary>
        [OperationContract]
        void SetServerCacheSize(string serverId, DataSize cacheSize);
    }
}
