// Stand-in for the storage service, the server program on each storage server that runs the server
// group and commands the servers' disks and ports. It is not rebuilt: this plain stand-in keeps the
// group's state in memory (servers, ports, physical disks, pools, virtual disks and templates,
// client hosts, vCenter connectors, users and roles), answers each operation the program and the
// engine's templates call from that state, and refuses what the service would refuse: an unknown
// id, a bad credential. It touches no disk or network but its own endpoint, raises no callbacks,
// and discovers nothing: a joined server brings no disks or ports, and a vCenter connector finds the
// hosts listed for it in VimHosts. A test (or the program hosting it) seeds and reads the state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using EvveVex.ClientProxies;
using EvveVex.Executive;
using EvveVex.Executive.Scsi;

namespace StorageService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single,
        UseSynchronizationContext = false, IncludeExceptionDetailInFaults = true)]
    public class StorageServicesStandIn : IStorageServices
    {
        /// <summary>
        /// The roles every service has; the program assigns new users these two.
        /// </summary>
        private static readonly string[] BuiltInRoles = { "{E1077253-9FD3-4460-A39A-7A13AF1E885E}", "{DAD4B92D-BFC8-4628-A313-51D8B2F57083}" };

        private readonly NetworkCredential mAdministrator;
        private readonly Dictionary<string, DiskPoolData> mPendingPools = new Dictionary<string, DiskPoolData>();

        /// <summary>
        /// Creates the service of a new group whose one server is hostName; it takes calls made
        /// with the administrator's credential only.
        /// </summary>
        public StorageServicesStandIn(string hostName, NetworkCredential administrator)
        {
            mAdministrator = administrator;
            Group = new ServerGroupData { Id = NewId(), OurGroup = true };
            Servers.Add(new ServerHostData { Id = NewId(), HostName = hostName, Caption = hostName, GroupId = Group.Id, ProductBuild = ProductBuild });
            Roles.AddRange(BuiltInRoles.Select(id => new RoleData { Id = id }));
        }

        public string ProductBuild { get; set; } = typeof(StorageServicesStandIn).Assembly.GetName().Version.ToString();
        public ServerGroupData Group { get; }
        public List<ServerHostData> Servers { get; } = new List<ServerHostData>();
        public Dictionary<string, string> BackupFolders { get; } = new Dictionary<string, string>();
        public List<PhysicalDiskData> PhysicalDisks { get; } = new List<PhysicalDiskData>();
        public List<DiskPoolData> Pools { get; } = new List<DiskPoolData>();
        public Dictionary<string, string[]> PoolDisks { get; } = new Dictionary<string, string[]>();
        public Dictionary<string, string> MapStores { get; } = new Dictionary<string, string>();
        public List<VirtualDiskData> VirtualDisks { get; } = new List<VirtualDiskData>();
        public List<VirtualDiskTemplateData> Templates { get; } = new List<VirtualDiskTemplateData>();
        public List<Tuple<string, string>> Mappings { get; } = new List<Tuple<string, string>>();
        public List<ScsiPortData> Ports { get; } = new List<ScsiPortData>();
        public List<iScsiSession> Sessions { get; } = new List<iScsiSession>();
        public List<ClientHostData> Clients { get; } = new List<ClientHostData>();
        public Dictionary<string, string[]> ClientServers { get; } = new Dictionary<string, string[]>();
        public Dictionary<string, string[]> VimHosts { get; } = new Dictionary<string, string[]>();
        public List<VimConnector> Connectors { get; } = new List<VimConnector>();
        public List<UserData> Users { get; } = new List<UserData>();
        public List<RoleData> Roles { get; } = new List<RoleData>();
        public List<UserRoleRelationData> UserRoles { get; } = new List<UserRoleRelationData>();
        public Dictionary<string, string[]> Subscriptions { get; } = new Dictionary<string, string[]>();

        /// <summary>
        /// The address the service listens at on this machine's loopback.
        /// </summary>
        public static Uri Address(int port)
        {
            return RegionConnector.ServiceAddress("127.0.0.1:" + port, typeof(IStorageServices));
        }

        /// <summary>
        /// Starts serving on the port, over the binding the clients use; dispose the host to stop.
        /// </summary>
        public ServiceHost Start(int port)
        {
            var host = new ServiceHost(this);
            host.AddServiceEndpoint(typeof(IStorageServices), RegionConnector.CreateBinding(), Address(port));
            host.Open();
            return host;
        }

        public void Subscribe(string[] callbacks)
        {
            Authorize();
            Subscriptions[OperationContext.Current?.SessionId ?? ""] = callbacks ?? new string[0];
        }

        public ServerGroupData[] GetServerGroups()
        {
            Authorize();
            return new[] { Group };
        }

        public void SetServerGroupProperties(string groupId, string alias, string description)
        {
            Authorize();
            var group = Find(new[] { Group }, g => g.Id, groupId, "server group");
            group.Alias = alias;
            group.Description = description;
        }

        public void ToggleServerGroupSystemManagedMirroringEnabled(string groupId, bool enabled)
        {
            Authorize();
            Find(new[] { Group }, g => g.Id, groupId, "server group").SystemManagedMirroringEnabled = enabled;
        }

        public ServerHostData[] GetServers()
        {
            Authorize();
            return Servers.ToArray();
        }

        /// <summary>
        /// Joins the server; what nofo asks is not known from the callers, and the stand-in ignores it.
        /// </summary>
        public ServerHostData AddServer(string address, bool nofo)
        {
            Authorize();
            if (string.IsNullOrWhiteSpace(address))
                throw Refusal("No server address given.");
            if (Servers.Any(s => string.Equals(s.HostName, address, StringComparison.OrdinalIgnoreCase)))
                throw Refusal($"Server '{address}' is already in the group.");
            var server = new ServerHostData { Id = NewId(), HostName = address, Caption = address, GroupId = Group.Id, ProductBuild = ProductBuild };
            Servers.Add(server);
            return server;
        }

        public void SetBackupStorageFolder(string serverId, string folder)
        {
            Authorize();
            BackupFolders[FindServer(serverId).Id] = folder;
        }

        public void SetHypervisorHost(string serverId, string clientId)
        {
            Authorize();
            FindServer(serverId).HypervisorHostId = FindClient(clientId).Id;
        }

        public PhysicalDiskData[] GetPhysicalDisks()
        {
            Authorize();
            return PhysicalDisks.ToArray();
        }

        public DiskPoolData[] GetDiskPools()
        {
            Authorize();
            return Pools.ToArray();
        }

        public string GetNextPoolAlias(string serverId)
        {
            Authorize();
            FindServer(serverId);
            var number = 1;
            while (Pools.Any(p => p.ServerId == serverId && p.Alias == "Disk pool " + number))
                number++;
            return "Disk pool " + number;
        }

        public OperationData StartCreatePoolEx(string serverId, uint blockSize, uint chunkSize, string poolAlias, string description,
            string[] physicalDiskIds, int[] physicalDiskTiers, int maxTierNumber, int tierReservedPct, bool deduplication)
        {
            Authorize();
            FindServer(serverId);
            if (physicalDiskIds == null || physicalDiskIds.Length == 0)
                throw Refusal("A pool needs physical disks.");
            var pending = new HashSet<string>(mPendingPools.Values.SelectMany(p => PoolDisks[p.Id]));
            foreach (var disk in physicalDiskIds.Select(id => Find(PhysicalDisks, d => d.Id, id, "physical disk")))
            {
                if (disk.HostId != serverId || disk.InUse || disk.Partitioned || pending.Contains(disk.Id))
                    throw Refusal($"Physical disk '{disk.Id}' is not free on server '{serverId}'.");
            }

            var operation = new OperationData { Id = NewId() };
            var pool = new DiskPoolData { Id = NewId(), ServerId = serverId, Alias = poolAlias, ChunkSize = new DataSize((ulong)chunkSize * blockSize) };
            mPendingPools[operation.Id] = pool;
            PoolDisks[pool.Id] = physicalDiskIds;
            return operation;
        }

        public DiskPoolData CompleteCreatePoolEx(string operationId)
        {
            Authorize();
            if (operationId == null || !mPendingPools.TryGetValue(operationId, out var pool))
                throw Refusal($"No operation with id '{operationId}'.");
            mPendingPools.Remove(operationId);
            PhysicalDisks.Where(d => PoolDisks[pool.Id].Contains(d.Id)).ToList().ForEach(d => d.InUse = true);
            Pools.Add(pool);
            return pool;
        }

        public void DesignateMapStore(string serverId, string poolId)
        {
            Authorize();
            FindServer(serverId);
            if (Find(Pools, p => p.Id, poolId, "disk pool").ServerId != serverId)
                throw Refusal($"Disk pool '{poolId}' is not on server '{serverId}'.");
            MapStores[serverId] = poolId;
        }

        /// <summary>
        /// A pool's available bytes are its disks' sizes: the stand-in stores no data.
        /// </summary>
        public PerformanceInstanceData[] GetPerformanceByType(PerformanceType type)
        {
            Authorize();
            return Pools.Select(p => new PerformanceInstanceData
            {
                ObjectId = p.Id,
                PerformanceData = new DiskPoolPerformance
                {
                    BytesAvailable = PhysicalDisks.Where(d => PoolDisks[p.Id].Contains(d.Id)).Aggregate(0UL, (sum, d) => sum + d.Size.Value)
                }
            }).ToArray();
        }

        public VirtualDiskData[] GetVirtualDisks()
        {
            Authorize();
            return VirtualDisks.ToArray();
        }

        public VirtualDiskTemplateData[] GetVirtualDiskTemplates()
        {
            Authorize();
            return Templates.ToArray();
        }

        public VirtualDiskTemplateData CreateVirtualDiskTemplate(VirtualDiskTemplateData template)
        {
            Authorize();
            Find(Pools, p => p.Id, template.FirstDiskPoolId, "disk pool");
            if (template.VirtualDiskType == VirtualDiskType.Mirrored)
                Find(Pools, p => p.Id, template.SecondDiskPoolId, "disk pool");
            if (template.DefaultSnapshotPoolId != null)
                Find(Pools, p => p.Id, template.DefaultSnapshotPoolId, "disk pool");
            Templates.Add(template);
            return template;
        }

        public void ServeVirtualDisksToHost(string hostId, string[] virtualDiskIds, bool redundancy, LUN lun)
        {
            Authorize();
            FindClient(hostId);
            foreach (var disk in virtualDiskIds.Select(id => Find(VirtualDisks, d => d.Id, id, "virtual disk")))
            {
                if (!Mappings.Contains(Tuple.Create(hostId, disk.Id)))
                    Mappings.Add(Tuple.Create(hostId, disk.Id));
            }
        }

        public ScsiPortData[] GetPorts()
        {
            Authorize();
            return Ports.ToArray();
        }

        /// <summary>
        /// Every port the stand-in keeps is an iSCSI port.
        /// </summary>
        public ScsiPortData[] GetiScsiPorts()
        {
            return GetPorts();
        }

        public ScsiPortData RegisterPort(ScsiPortData port)
        {
            Authorize();
            if (!string.IsNullOrEmpty(port.HostId))
                FindHost(port.HostId);
            if (Ports.Any(p => string.Equals(p.PortName, port.PortName, StringComparison.OrdinalIgnoreCase)))
                throw Refusal($"Port '{port.PortName}' is already registered.");
            port.Id = NewId();
            Ports.Add(port);
            return port;
        }

        public void AssignPort(string hostId, string portId)
        {
            Authorize();
            FindHost(hostId);
            Find(Ports, p => p.Id, portId, "port").HostId = hostId;
        }

        public void SetPortProperties(string portId, string alias, string description)
        {
            Authorize();
            var port = Find(Ports, p => p.Id, portId, "port");
            port.Alias = alias;
            port.Description = description;
        }

        public void SetServerPortProperties(string portId, ServerPortPropertiesData properties)
        {
            Authorize();
            var port = Find(Ports, p => p.Id, portId, "port") as ServerScsiPortData;
            if (port == null)
                throw Refusal($"Port '{portId}' is not a server port.");
            port.ServerPortProperties = properties;
            if (port is ServeriScsiPortData iScsiPort && properties is ServeriScsiPortPropertiesData iScsiProperties && iScsiPort.PortConfigInfo != null)
                iScsiPort.PortConfigInfo.PortalsConfig = iScsiProperties.IScsiPortalsConfig;
        }

        /// <summary>
        /// Opens a session from the initiator to each server port that has a portal at the address.
        /// </summary>
        public iScsiSessionData[] AddTargetPortal(string initiatorPortId, string address, ushort tcpPort)
        {
            Authorize();
            var initiator = Find(Ports, p => p.Id, initiatorPortId, "port");
            if (initiator.PortMode != ScsiMode.Initiator)
                throw Refusal($"Port '{initiatorPortId}' is not an initiator.");
            var targets = Ports.OfType<ServeriScsiPortData>()
                .Where(p => p.PortConfigInfo?.PortalsConfig?.Any(c => c.Address == address && c.TcpPort == tcpPort) == true)
                .ToList();
            if (targets.Count == 0)
                throw Refusal($"No iSCSI target listens at {address}:{tcpPort}.");
            var sessions = targets.Select(t => new iScsiSession { Id = NewId(), InitiatorPortId = initiator.Id, TargetPortId = t.Id }).ToList();
            Sessions.AddRange(sessions);
            return sessions.Select(s => new iScsiSessionData { Id = s.Id }).ToArray();
        }

        public void LoginTarget(string sessionId)
        {
            Authorize();
            Find(Sessions, s => s.Id, sessionId, "iSCSI session").LoggedIn = true;
        }

        public ClientHostData[] GetClients()
        {
            Authorize();
            return Clients.ToArray();
        }

        public ClientHostData RegisterClientEx(ClientHostData host, string[] serverIds)
        {
            Authorize();
            Array.ForEach(serverIds, id => FindServer(id));
            if (string.IsNullOrWhiteSpace(host.HostName) || Clients.Any(c => string.Equals(c.HostName, host.HostName, StringComparison.OrdinalIgnoreCase)))
                throw Refusal($"Client '{host.HostName}' can't be registered: no name, or already registered.");
            host.Id = NewId();
            Clients.Add(host);
            ClientServers[host.Id] = serverIds;
            return host;
        }

        public void SetClientProperties(string clientId, string hostName, string description, ClientMachineType type,
            PathPolicy pathPolicy, string[] serverIds)
        {
            Authorize();
            var client = FindClient(clientId);
            Array.ForEach(serverIds, id => FindServer(id));
            client.HostName = hostName;
            client.Description = description;
            client.Type = type;
            client.PathPolicy = pathPolicy;
            ClientServers[clientId] = serverIds;
        }

        /// <summary>
        /// Registers the vCenter and lists its hosts (VimHosts) as clients, taking over those already
        /// registered under the same name; a vCenter the stand-in has no hosts for can't be reached.
        /// </summary>
        public void RegisterVimConnector(ConnectionBinding binding, bool replaceExisting, bool configurePaths, bool vvolEnabled)
        {
            Authorize();
            if (binding?.Endpoint == null || !VimHosts.TryGetValue(binding.Endpoint, out var hostNames))
                throw Refusal($"vCenter '{binding?.Endpoint}' can't be reached.");
            if (Connectors.Any(c => c.Binding.Endpoint == binding.Endpoint))
                throw Refusal($"vCenter '{binding.Endpoint}' is already registered.");

            var connector = new VimConnector { Id = NewId(), Binding = binding };
            Connectors.Add(connector);
            foreach (var hostName in hostNames)
            {
                var client = Clients.FirstOrDefault(c => string.Equals(c.HostName, hostName, StringComparison.OrdinalIgnoreCase));
                if (client == null)
                    Clients.Add(new VimClientHostData { Id = NewId(), HostName = hostName, Type = ClientMachineType.Other, ConnectorId = connector.Id });
                else if (client is VimClientHostData vimClient)
                    vimClient.ConnectorId = connector.Id;
                else // a host registered by hand becomes the connector's hypervisor, keeping its id, ports and servers
                    Clients[Clients.IndexOf(client)] = new VimClientHostData
                    {
                        Id = client.Id, HostName = client.HostName, Description = client.Description, Type = client.Type,
                        PathPolicy = client.PathPolicy, AluaSupport = client.AluaSupport, MpioCapable = client.MpioCapable, ConnectorId = connector.Id
                    };
            }
        }

        /// <summary>
        /// Removes the connector; the hosts it found stay clients.
        /// </summary>
        public void UnregisterVimConnector(string connectorId)
        {
            Authorize();
            Connectors.Remove(Find(Connectors, c => c.Id, connectorId, "vCenter connector"));
        }

        public UserData CreateUser(string name, string description, string emailAddress)
        {
            Authorize();
            if (string.IsNullOrWhiteSpace(name) || Users.Any(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase)))
                throw Refusal($"User '{name}' can't be created: no name, or it exists.");
            var user = new UserData { Id = NewId(), Name = name, Description = description };
            Users.Add(user);
            return user;
        }

        public RoleData[] GetRoles()
        {
            Authorize();
            return Roles.ToArray();
        }

        public void AssignRole(string userId, string roleId)
        {
            Authorize();
            Find(Users, u => u.Id, userId, "user");
            Find(Roles, r => r.Id, roleId, "role");
            if (!UserRoles.Any(r => r.UserId == userId && r.RoleId == roleId))
                UserRoles.Add(new UserRoleRelationData { UserId = userId, RoleId = roleId });
        }

        // ---- Called by the storage-server deployments (SmartDeployment/Templates/SSV). ----

        public Dictionary<string, DataSize> CacheSizes { get; } = new Dictionary<string, DataSize>();

        public void SetServerCacheSize(string serverId, DataSize cacheSize)
        {
            Authorize();
            CacheSizes[FindServer(serverId).Id] = cacheSize;
        }

        /// <summary>
        /// The pools each virtual disk's sources are in, the first being the one it was created in.
        /// </summary>
        public Dictionary<string, List<string>> VirtualDiskPools { get; } = new Dictionary<string, List<string>>();

        /// <summary>
        /// Makes the disk online at once: the stand-in stores no data to bring up to date.
        /// </summary>
        public VirtualDiskData CreateVirtualDisk(string alias, DataSize size, string poolId)
        {
            Authorize();
            Find(Pools, p => p.Id, poolId, "disk pool");
            if (string.IsNullOrWhiteSpace(alias) || size.Value == 0)
                throw Refusal("A virtual disk needs a name and a size.");
            var id = Guid.NewGuid().ToString("N").ToUpperInvariant();
            var disk = new VirtualDiskData { Id = "{" + id + "}", Alias = alias, Size = size, ScsiDeviceIdString = "60030D90" + id.Substring(0, 24), Online = true };
            VirtualDisks.Add(disk);
            VirtualDiskPools[disk.Id] = new List<string> { poolId };
            return disk;
        }

        public VirtualDiskData AddVirtualDiskMirror(string virtualDiskId, string poolId)
        {
            Authorize();
            var disk = Find(VirtualDisks, d => d.Id, virtualDiskId, "virtual disk");
            var pool = Find(Pools, p => p.Id, poolId, "disk pool");
            if (!VirtualDiskPools.TryGetValue(disk.Id, out var pools))
                VirtualDiskPools[disk.Id] = pools = new List<string>();
            if (Pools.Any(p => pools.Contains(p.Id) && p.ServerId == pool.ServerId))
                throw Refusal($"Server '{pool.ServerId}' already holds a source of virtual disk '{disk.Id}'.");
            pools.Add(pool.Id);
            return disk;
        }

        /// <summary>
        /// Lets a call through only with the administrator's credential: the one in the credential
        /// headers, or else the caller's Windows identity. Calls made in process have no operation
        /// context and go through.
        /// </summary>
        private void Authorize()
        {
            var context = OperationContext.Current;
            if (context == null)
                return;

            var headers = context.IncomingMessageHeaders;
            var userIndex = headers.FindHeader(RegionConnector.UserNameHeader, RegionConnector.CredentialHeaderNamespace);
            var passwordIndex = headers.FindHeader(RegionConnector.PasswordHeader, RegionConnector.CredentialHeaderNamespace);
            var authorized = userIndex >= 0 && passwordIndex >= 0
                ? IsAdministrator(headers.GetHeader<string>(userIndex)) && headers.GetHeader<string>(passwordIndex) == mAdministrator.Password
                : context.ServiceSecurityContext?.WindowsIdentity?.IsAuthenticated == true && IsAdministrator(context.ServiceSecurityContext.WindowsIdentity.Name);
            if (!authorized)
                throw Refusal("Access is denied.");
        }

        private bool IsAdministrator(string userName)
        {
            return string.Equals(userName?.Split('\\').Last(), mAdministrator.UserName, StringComparison.OrdinalIgnoreCase);
        }

        private ServerHostData FindServer(string id)
        {
            return Find(Servers, s => s.Id, id, "server");
        }

        private ClientHostData FindClient(string id)
        {
            return Find(Clients, c => c.Id, id, "client");
        }

        private void FindHost(string id)
        {
            if (!Servers.Any(s => s.Id == id))
                FindClient(id);
        }

        private static T Find<T>(IEnumerable<T> items, Func<T, string> id, string value, string what)
        {
            foreach (var item in items)
            {
                if (id(item) == value)
                    return item;
            }
            throw Refusal($"No {what} with id '{value}'.");
        }

        /// <summary>
        /// A refusal the client sees as a fault; the session stays open.
        /// </summary>
        private static FaultException Refusal(string message)
        {
            return new FaultException(message);
        }

        private static string NewId()
        {
            return "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
        }
    }

    /// <summary>
    /// An iSCSI session the service opened, and whether the initiator logged in.
    /// </summary>
    public class iScsiSession
    {
        public string Id { get; set; }
        public string InitiatorPortId { get; set; }
        public string TargetPortId { get; set; }
        public bool LoggedIn { get; set; }
    }

    /// <summary>
    /// A registered vCenter.
    /// </summary>
    public class VimConnector
    {
        public string Id { get; set; }
        public ConnectionBinding Binding { get; set; }
    }
}
