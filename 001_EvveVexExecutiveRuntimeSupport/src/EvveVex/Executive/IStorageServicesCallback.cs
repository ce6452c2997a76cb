/*
 * Declares the one-way callback contracts through which the storage service pushes change reports
 * to a subscribed client. The contracts are grouped by area and combined by interface inheritance
 * into IStorageServicesCallback. Most areas follow one pattern: Added and Changed pass a data
 * object, while Removed passes only a string, so a client that mirrors service state must key its
 * copies by that string. Because every operation is one-way, the service sends without waiting for
 * the client, and nothing a handler does, including throwing, flows back to the sender. A client
 * implementing the combined contract must implement every inherited callback, the obsolete ones
 * included.
 */
using System;
using System.ServiceModel;

namespace EvveVex.Executive
{
    // The callback contracts of the storage service: what it reports to a client that subscribed
    // (DuplexProxyBase.CallbacksToSubscribe). Every callback is one-way. IStorageServicesCallback,
    // the callback contract of IStorageServices, takes them all; the *ServicesCallback contracts
    // gather those of one area.

    /// <summary>
    /// Reports on physical disks and their paths.
    /// </summary>
    [ServiceContract]
    public interface IPhysicalDiskServiceCallback
    {
        /// <summary>
        /// Added and Changed take the same PhysicalDiskData type, so a client can route both
        /// through one handler that inserts or replaces its stored copy.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PhysicalDiskAdded(PhysicalDiskData disk);

        /// <summary>
        /// Only the id string arrives on removal. A client that needs the removed disk's last known
        /// data must read it from what earlier Added or Changed calls gave it, before dropping it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PhysicalDiskRemoved(string diskId);

        [OperationContract(IsOneWay = true)]
        void PhysicalDiskChanged(PhysicalDiskData disk);

        /// <summary>
        /// Disk paths have their own Added, Removed and Changed callbacks with DiskPathData,
        /// separate from the disk callbacks above. A client that tracks both has to handle both
        /// sets.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DiskPathAdded(DiskPathData path);

        [OperationContract(IsOneWay = true)]
        void DiskPathRemoved(string pathId);

        [OperationContract(IsOneWay = true)]
        void DiskPathChanged(DiskPathData path);

        /// <summary>
        /// Shared physical disks have their own data type and their own set of callbacks, distinct
        /// from the PhysicalDisk ones, so handlers for the two kinds are written separately.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SharedPhysicalDiskAdded(SharedPhysicalDiskData disk);

        [OperationContract(IsOneWay = true)]
        void SharedPhysicalDiskRemoved(string diskId);

        [OperationContract(IsOneWay = true)]
        void SharedPhysicalDiskChanged(SharedPhysicalDiskData disk);
    }

    /// <summary>
    /// Reports on logical disks and streams.
    /// </summary>
    [ServiceContract]
    public interface ILogicalDiskServiceCallback
    {
        /// <summary>
        /// Logical disks follow the usual pattern: a LogicalDiskData on Added and Changed, an id
        /// string on Removed.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void LogicalDiskAdded(LogicalDiskData logicaldisk);

        [OperationContract(IsOneWay = true)]
        void LogicalDiskRemoved(string logicalDiskId);

        [OperationContract(IsOneWay = true)]
        void LogicalDiskChanged(LogicalDiskData disk);

        /// <summary>
        /// Unlike the Removed callbacks, both StreamAttached and StreamDetached pass a full
        /// StreamLogicalDiskData. A detach handler therefore gets the stream's data directly rather
        /// than only an id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void StreamAttached(StreamLogicalDiskData disk);

        [OperationContract(IsOneWay = true)]
        void StreamDetached(StreamLogicalDiskData disk);
    }

    /// <summary>
    /// Reports on disk pools and their members.
    /// </summary>
    [ServiceContract]
    public interface IDiskPoolServiceCallback
    {
        /// <summary>
        /// Disk pools follow the usual pattern, with DiskPoolData on Added and Changed and an id
        /// string on Removed.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DiskPoolAdded(DiskPoolData pool);

        [OperationContract(IsOneWay = true)]
        void DiskPoolRemoved(string poolId);

        [OperationContract(IsOneWay = true)]
        void DiskPoolChanged(DiskPoolData pool);

        /// <summary>
        /// Shared disk pools use SharedDiskPoolData and a set of callbacks separate from the
        /// DiskPool ones.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SharedDiskPoolAdded(SharedDiskPoolData sharedPool);

        [OperationContract(IsOneWay = true)]
        void SharedDiskPoolRemoved(string sharedPoolId);

        [OperationContract(IsOneWay = true)]
        void SharedDiskPoolChanged(SharedDiskPoolData sharedPool);

        /// <summary>
        /// Pool members are reported as PoolMemberData, with their own id space; PoolMemberRemoved
        /// takes that relation's id string, not a pool or disk id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PoolMemberChanged(PoolMemberData relation);

        [OperationContract(IsOneWay = true)]
        void PoolMemberAdded(PoolMemberData relation);

        [OperationContract(IsOneWay = true)]
        void PoolMemberRemoved(string relationId);
    }

    /// <summary>
    /// Reports on the back end: the disks, pools and pool devices behind virtual disks.
    /// </summary>
    [ServiceContract]
    public interface IBackendServicesCallback : IPhysicalDiskServiceCallback, ILogicalDiskServiceCallback, IDiskPoolServiceCallback
    {
        /// <summary>
        /// These callbacks come on top of the three inherited back-end contracts. Each Dva object
        /// kind (pool, device, disk, vol) has its own set of Added, Changed and Removed callbacks.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DvaPoolAdded(DvaPoolData pool);

        [OperationContract(IsOneWay = true)]
        void DvaPoolRemoved(string poolId);

        [OperationContract(IsOneWay = true)]
        void DvaPoolChanged(DvaPoolData pool);

        /// <summary>
        /// Devices use DvaPoolDeviceData and their own id string on removal, separate from the
        /// DvaPool callbacks above.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DvaPoolDeviceAdded(DvaPoolDeviceData device);

        [OperationContract(IsOneWay = true)]
        void DvaPoolDeviceChanged(DvaPoolDeviceData device);

        [OperationContract(IsOneWay = true)]
        void DvaPoolDeviceRemoved(string deviceId);

        /// <summary>
        /// DvaPoolDisk callbacks are distinct from the PhysicalDisk and SharedPhysicalDisk ones and
        /// carry their own data type.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DvaPoolDiskAdded(DvaPoolDiskData disk);

        [OperationContract(IsOneWay = true)]
        void DvaPoolDiskRemoved(string diskId);

        [OperationContract(IsOneWay = true)]
        void DvaPoolDiskChanged(DvaPoolDiskData disk);

        /// <summary>
        /// Vols complete the fourth Dva set, each with its own data type and id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DvaPoolVolAdded(DvaPoolVolData vol);

        [OperationContract(IsOneWay = true)]
        void DvaPoolVolRemoved(string volId);

        [OperationContract(IsOneWay = true)]
        void DvaPoolVolChanged(DvaPoolVolData vol);
    }

    /// <summary>
    /// Reports on monitors and their templates.
    /// </summary>
    [ServiceContract]
    public interface IMonitorServiceCallback
    {
        /// <summary>
        /// Monitors follow the usual pattern: MonitorData on Added and Changed, an id string on
        /// Removed.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void MonitorAdded(MonitorData monitor);

        [OperationContract(IsOneWay = true)]
        void MonitorRemoved(string monitorId);

        [OperationContract(IsOneWay = true)]
        void MonitorChanged(MonitorData monitor);

        /// <summary>
        /// These take MonitorTemplateData under the bare name Template*, while virtual disk
        /// templates use VirtualDiskTemplate*. A new kind of template needs a distinct name, since
        /// both sets sit in the one combined contract.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TemplateAdded(MonitorTemplateData template);

        [OperationContract(IsOneWay = true)]
        void TemplateRemoved(string templateId);

        [OperationContract(IsOneWay = true)]
        void TemplateChanged(MonitorTemplateData template);
    }

    /// <summary>
    /// Reports on the service log.
    /// </summary>
    [ServiceContract]
    public interface ILogServiceCallback
    {
        /// <summary>
        /// One call carries an array, so a handler has to process every element rather than assume
        /// a single message per call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NewMessagesLogged(LogMessage[] messages);

        /// <summary>
        /// Takes no arguments, so the client learns only that an acknowledgement happened, not
        /// which messages it covered.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NewMessagesAcknowledged();
    }

    /// <summary>
    /// Reports on performance recording.
    /// </summary>
    [ServiceContract]
    public interface IPerformanceRecordingServiceCallback
    {
        /// <summary>
        /// Sessions follow the usual pattern with PerformanceRecordingSessionData, and the session
        /// id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RecordingSessionDataAdded(PerformanceRecordingSessionData sessionData);

        [OperationContract(IsOneWay = true)]
        void RecordingSessionDataChanged(PerformanceRecordingSessionData sessionData);

        [OperationContract(IsOneWay = true)]
        void RecordingSessionDataRemoved(string sessionId);

        /// <summary>
        /// Recording endpoints have their own set of callbacks, and their id strings are the
        /// endpointId values the instance callbacks below refer to.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RecordingEndpointAdded(RecordingEndpointData recordingEndpointData);

        [OperationContract(IsOneWay = true)]
        void RecordingEndpointRemoved(string recordingEndpointId);

        [OperationContract(IsOneWay = true)]
        void RecordingEndpointChanged(RecordingEndpointData recordingEndpointData);

        /// <summary>
        /// Instance data is always scoped by an endpointId. Changed passes an array of
        /// PerformanceInstanceData, and Removed passes an array of strings, each of which refers to
        /// an instance under that same endpoint.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PerformanceInstanceDataChanged(string endpointId, PerformanceInstanceData[] instances);

        [OperationContract(IsOneWay = true)]
        void PerformanceInstanceDataRemoved(string endpointId, string[] instances);

        /// <summary>
        /// Statistics arrive only through this Changed callback. There is no Added or Removed, so a
        /// client holds at most the latest value it received.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RecordingStatisticsChanged(PerfRecordingStatisticsData statistics);
    }

    /// <summary>
    /// Reports on performance recording, in its former form.
    /// </summary>
    [ServiceContract]
    public interface IPerformanceRecordingServiceCallbackDeprecated
    {
        /// <summary>
        /// Marked Obsolete yet still an OperationContract, so it remains part of the callback
        /// contract, and a client implementing IDiagnosticServicesCallback must still provide it.
        /// It takes PerfRecordingSessionData, not the PerformanceRecordingSessionData used above.
        /// </summary>
        [Obsolete]
        [OperationContract(IsOneWay = true)]
        void SessionDataChanged(PerfRecordingSessionData sessionData);

        /// <summary>
        /// Also obsolete and still in the contract; it takes DataStoreEndpointData rather than
        /// RecordingEndpointData.
        /// </summary>
        [Obsolete]
        [OperationContract(IsOneWay = true)]
        void DataStoreEndpointChanged(DataStoreEndpointData dataStoreEndpointData);
    }

    /// <summary>
    /// Reports on diagnostics: monitors, the log and performance.
    /// </summary>
    [ServiceContract]
    public interface IDiagnosticServicesCallback : IMonitorServiceCallback, ILogServiceCallback, IPerformanceRecordingServiceCallback, IPerformanceRecordingServiceCallbackDeprecated
    {
    }

    /// <summary>
    /// Reports on long operations.
    /// </summary>
    [ServiceContract]
    public interface IInteractorServiceCallback
    {
        /// <summary>
        /// There is no Added callback here, so OperationStateChanged is the only callback carrying
        /// OperationData. A handler that meets an unknown operation must insert it rather than
        /// expect a stored copy.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OperationStateChanged(OperationData operation);

        /// <summary>
        /// Removal passes the operation id string; a later OperationStateChanged for the same id
        /// would arrive as an unknown operation again.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OperationRemoved(string operationId);
    }

    /// <summary>
    /// Reports on host groups, client hosts, server hosts and their relations.
    /// </summary>
    [ServiceContract]
    public interface IHostServicesCallback
    {
        /// <summary>
        /// Host groups follow the usual pattern, with HostGroupData and an id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void HostGroupAdded(HostGroupData group);

        [OperationContract(IsOneWay = true)]
        void HostGroupRemoved(string groupId);

        [OperationContract(IsOneWay = true)]
        void HostGroupChanged(HostGroupData group);

        /// <summary>
        /// Client hosts use ClientHostData; their removal string is named clientId.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClientHostAdded(ClientHostData host);

        [OperationContract(IsOneWay = true)]
        void ClientHostRemoved(string clientId);

        [OperationContract(IsOneWay = true)]
        void ClientHostChanged(ClientHostData host);

        /// <summary>
        /// Server hosts use ServerHostData, separate from client hosts.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ServerHostAdded(ServerHostData host);

        [OperationContract(IsOneWay = true)]
        void ServerHostRemoved(string serverId);

        [OperationContract(IsOneWay = true)]
        void ServerHostChanged(ServerHostData host);

        /// <summary>
        /// Server host groups are a separate kind from the HostGroup callbacks above, with their
        /// own data type ServerHostGroupData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ServerHostGroupAdded(ServerHostGroupData hostGroup);

        [OperationContract(IsOneWay = true)]
        void ServerHostGroupRemoved(string groupId);

        [OperationContract(IsOneWay = true)]
        void ServerHostGroupChanged(ServerHostGroupData hostGroup);

        /// <summary>
        /// Partnerships follow the usual pattern with PartnershipData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PartnershipAdded(PartnershipData partnership);

        [OperationContract(IsOneWay = true)]
        void PartnershipRemoved(string partnershipId);

        [OperationContract(IsOneWay = true)]
        void PartnershipChanged(PartnershipData partnership);

        /// <summary>
        /// Client-server relations are objects with their own id, separate from the hosts they
        /// join, so removing one is reported by the relation id alone.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClientServerRelationAdded(ClientServerRelationData relation);

        [OperationContract(IsOneWay = true)]
        void ClientServerRelationRemoved(string relationId);

        [OperationContract(IsOneWay = true)]
        void ClientServerRelationChanged(ClientServerRelationData relation);
    }

    /// <summary>
    /// Reports on server localities.
    /// </summary>
    [ServiceContract]
    public interface IServerLocalityServiceCallback
    {
        /// <summary>
        /// Server localities follow the usual pattern for Added and Changed.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ServerLocalityAdded(ServerLocalityData serverLocalityData);

        /// <summary>
        /// The parameter is named serverLocalityData but is a string, like the other Removed
        /// callbacks, not a ServerLocalityData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ServerLocalityRemoved(string serverLocalityData);

        [OperationContract(IsOneWay = true)]
        void ServerLocalityChanged(ServerLocalityData serverLocalityData);
    }

    /// <summary>
    /// Reports on the group configuration.
    /// </summary>
    [ServiceContract]
    public interface IConfigurationServiceCallback
    {
        /// <summary>
        /// Reset and Changed carry the same ConfigurationData. Having two callbacks lets a client
        /// tell a reset apart from an ordinary change even though the payload type is the same.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConfigurationReset(ConfigurationData config);

        [OperationContract(IsOneWay = true)]
        void ConfigurationChanged(ConfigurationData config);
    }

    /// <summary>
    /// Reports on the nodes of the region.
    /// </summary>
    [ServiceContract]
    public interface INodeServiceCallback
    {
        /// <summary>
        /// Membership (Added, Removed) and connection (Connected, Disconnected) are reported
        /// separately, so a node can be a member while disconnected.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NodeAdded(RegionNodeData node);

        [OperationContract(IsOneWay = true)]
        void NodeRemoved(string nodeId);

        /// <summary>
        /// Connected and Disconnected both pass a whole RegionNodeData, while NodeRemoved passes
        /// only the id string.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NodeConnected(RegionNodeData node);

        [OperationContract(IsOneWay = true)]
        void NodeDisconnected(RegionNodeData node);
    }

    /// <summary>
    /// Reports on the region: its configuration, nodes and localities.
    /// </summary>
    [ServiceContract]
    public interface IRegionServicesCallback : IConfigurationServiceCallback, INodeServiceCallback, IServerLocalityServiceCallback
    {
    }

    /// <summary>
    /// Reports on mirrors.
    /// </summary>
    [ServiceContract]
    public interface IMirrorServiceCallback
    {
        /// <summary>
        /// MirrorAdded and MirrorChanged are marked Obsolete but MirrorRemoved is not. All three
        /// remain operation contracts a client must implement.
        /// </summary>
        [Obsolete]
        [OperationContract(IsOneWay = true)]
        void MirrorAdded(MirrorData mirror);

        [OperationContract(IsOneWay = true)]
        void MirrorRemoved(string mirrorId);

        [Obsolete]
        [OperationContract(IsOneWay = true)]
        void MirrorChanged(MirrorData mirror);

        /// <summary>
        /// Mirror relations use MirrorRelationData and are reported apart from the mirror callbacks
        /// above.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void MirrorRelationAdded(MirrorRelationData mirrorRelation);

        [OperationContract(IsOneWay = true)]
        void MirrorRelationRemoved(string mirrorRelationId);

        [OperationContract(IsOneWay = true)]
        void MirrorRelationChanged(MirrorRelationData mirrorRelation);
    }

    /// <summary>
    /// Reports on asynchronous replications.
    /// </summary>
    [ServiceContract]
    public interface IAsyncReplicationServiceCallback
    {
        /// <summary>
        /// Replications follow the usual pattern with AsyncReplicationData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ReplicationAdded(AsyncReplicationData replication);

        [OperationContract(IsOneWay = true)]
        void ReplicationRemoved(string replicationId);

        [OperationContract(IsOneWay = true)]
        void ReplicationChanged(AsyncReplicationData replication);

        /// <summary>
        /// Reuses AsyncReplicationData to report a request. Being one-way, it gives the service no
        /// reply, so any answer from the client has to go over a separate call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ChecksumTransferRequested(AsyncReplicationData replication);
    }

    /// <summary>
    /// Reports on snapshots.
    /// </summary>
    [ServiceContract]
    public interface ISnapshotServiceCallback
    {
        /// <summary>
        /// Snapshots list Changed first but otherwise follow the usual pattern.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SnapshotChanged(SnapshotData snapshot);

        [OperationContract(IsOneWay = true)]
        void SnapshotAdded(SnapshotData snapshot);

        [OperationContract(IsOneWay = true)]
        void SnapshotRemoved(string snapshotId);

        /// <summary>
        /// Snapshot groups have only a Changed callback, with no Added or Removed, so a client
        /// learns of a group only when it changes.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SnapshotGroupChanged(SnapshotGroupData snapshotGroup);
    }

    /// <summary>
    /// Reports on rollbacks.
    /// </summary>
    [ServiceContract]
    public interface IRollbackServiceCallback
    {
        /// <summary>
        /// Rollbacks follow the usual pattern with RollbackData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RollbackAdded(RollbackData rollback);

        [OperationContract(IsOneWay = true)]
        void RollbackRemoved(string rollbackId);

        [OperationContract(IsOneWay = true)]
        void RollbackChanged(RollbackData rollback);
    }

    /// <summary>
    /// Reports on replication: mirrors, asynchronous replication, snapshots and rollbacks.
    /// </summary>
    [ServiceContract]
    public interface IReplicationServicesCallback : IMirrorServiceCallback, IAsyncReplicationServiceCallback, ISnapshotServiceCallback, IRollbackServiceCallback
    {
    }

    /// <summary>
    /// Reports on users, roles and ownerships.
    /// </summary>
    [ServiceContract]
    public interface IAuthorizationServiceCallback
    {
        /// <summary>
        /// Users follow the usual pattern with UserData and an id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UserAdded(UserData user);

        [OperationContract(IsOneWay = true)]
        void UserRemoved(string userId);

        [OperationContract(IsOneWay = true)]
        void UserChanged(UserData user);

        /// <summary>
        /// Roles use RoleData and their own id strings.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RoleAdded(RoleData role);

        [OperationContract(IsOneWay = true)]
        void RoleRemoved(string roleId);

        [OperationContract(IsOneWay = true)]
        void RoleChanged(RoleData role);

        /// <summary>
        /// The parameter here is named data, while OwnershipChanged names it ownership; both are
        /// OwnershipData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OwnershipAdded(OwnershipData data);

        [OperationContract(IsOneWay = true)]
        void OwnershipRemoved(string ownershipId);

        [OperationContract(IsOneWay = true)]
        void OwnershipChanged(OwnershipData ownership);

        /// <summary>
        /// User-role relations have their own id, so removing one is reported by the relation id,
        /// not by a user or role id.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UserRoleRelationAdded(UserRoleRelationData relation);

        [OperationContract(IsOneWay = true)]
        void UserRoleRelationRemoved(string relationId);

        [OperationContract(IsOneWay = true)]
        void UserRoleRelationChanged(UserRoleRelationData relation);
    }

    /// <summary>
    /// Reports on key management endpoints.
    /// </summary>
    [ServiceContract]
    public interface IKmipServiceCallback
    {
        /// <summary>
        /// Key management endpoints follow the usual pattern with KmipEndpointData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void KmipEndpointAdded(KmipEndpointData endpoint);

        [OperationContract(IsOneWay = true)]
        void KmipEndpointRemoved(string endpointId);

        [OperationContract(IsOneWay = true)]
        void KmipEndpointChanged(KmipEndpointData endpoint);
    }

    /// <summary>
    /// Reports on security: authorization and key management.
    /// </summary>
    [ServiceContract]
    public interface ISecurityServicesCallback : IAuthorizationServiceCallback, IKmipServiceCallback
    {
    }

    /// <summary>
    /// Reports on tasks, their actions and triggers.
    /// </summary>
    [ServiceContract]
    public interface ITaskServiceCallback
    {
        /// <summary>
        /// Tasks, actions and triggers are three separate object kinds, each with its own data type
        /// and id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TaskAdded(TaskData task);

        [OperationContract(IsOneWay = true)]
        void TaskRemoved(string taskId);

        [OperationContract(IsOneWay = true)]
        void TaskChanged(TaskData task);

        /// <summary>
        /// Actions use TaskActionData and their own id strings, separate from task ids.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ActionAdded(TaskActionData action);

        [OperationContract(IsOneWay = true)]
        void ActionRemoved(string actionId);

        [OperationContract(IsOneWay = true)]
        void ActionChanged(TaskActionData action);

        /// <summary>
        /// Triggers use TaskTriggerData and their own id strings.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TriggerAdded(TaskTriggerData trigger);

        [OperationContract(IsOneWay = true)]
        void TriggerRemoved(string triggerId);

        [OperationContract(IsOneWay = true)]
        void TriggerChanged(TaskTriggerData trigger);
    }

    /// <summary>
    /// Reports on support: tasks.
    /// </summary>
    [ServiceContract]
    public interface ISupportServicesCallback : ITaskServiceCallback, IInteractorServiceCallback
    {
    }

    /// <summary>
    /// Reports on ports, port connections and iSCSI sessions and targets.
    /// </summary>
    [ServiceContract]
    public interface ITransportServicesCallback
    {
        /// <summary>
        /// Ports use ScsiPortData and an id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void PortAdded(ScsiPortData port);

        [OperationContract(IsOneWay = true)]
        void PortRemoved(string portId);

        [OperationContract(IsOneWay = true)]
        void PortChanged(ScsiPortData port);

        /// <summary>
        /// Port connections use PortConnectionData; their removal string is named connId.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConnectionAdded(PortConnectionData con);

        [OperationContract(IsOneWay = true)]
        void ConnectionRemoved(string connId);

        [OperationContract(IsOneWay = true)]
        void ConnectionChanged(PortConnectionData con);

        /// <summary>
        /// iSCSI sessions and targets each have their own set of callbacks, with iScsiSessionData
        /// and iScsiTargetData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void iScsiSessionAdded(iScsiSessionData session);

        [OperationContract(IsOneWay = true)]
        void iScsiSessionRemoved(string sessionId);

        [OperationContract(IsOneWay = true)]
        void iScsiSessionChanged(iScsiSessionData session);

        [OperationContract(IsOneWay = true)]
        void iScsiTargetAdded(iScsiTargetData target);

        [OperationContract(IsOneWay = true)]
        void iScsiTargetRemoved(string targetId);

        [OperationContract(IsOneWay = true)]
        void iScsiTargetChanged(iScsiTargetData target);
    }

    /// <summary>
    /// Reports on vCenter connectors and what they find.
    /// </summary>
    [ServiceContract]
    public interface IVirtualizationServicesCallback
    {
        /// <summary>
        /// Vim connectors, datacenters, clusters and datastores each have their own set of Added,
        /// Removed and Changed callbacks with a matching data type.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VimConnectorAdded(VimConnectorData connector);

        [OperationContract(IsOneWay = true)]
        void VimConnectorRemoved(string connectorId);

        [OperationContract(IsOneWay = true)]
        void VimConnectorChanged(VimConnectorData connector);

        /// <summary>
        /// Datacenters use VimDatacenterData and their own id strings.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VimDatacenterAdded(VimDatacenterData datacenter);

        [OperationContract(IsOneWay = true)]
        void VimDatacenterRemoved(string datacenterId);

        [OperationContract(IsOneWay = true)]
        void VimDatacenterChanged(VimDatacenterData datacenter);

        /// <summary>
        /// Clusters use VimClusterData and their own id strings.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VimClusterAdded(VimClusterData cluster);

        [OperationContract(IsOneWay = true)]
        void VimClusterRemoved(string clusterId);

        [OperationContract(IsOneWay = true)]
        void VimClusterChanged(VimClusterData cluster);

        /// <summary>
        /// Datastores use VimDatastoreData and their own id strings.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VimDatastoreAdded(VimDatastoreData datastore);

        [OperationContract(IsOneWay = true)]
        void VimDatastoreRemoved(string datastoreId);

        [OperationContract(IsOneWay = true)]
        void VimDatastoreChanged(VimDatastoreData datastore);
    }

    /// <summary>
    /// Reports on the mapping of virtual disks to hosts.
    /// </summary>
    [ServiceContract]
    public interface IMappingServiceCallback
    {
        /// <summary>
        /// Logical units use VirtualLogicalUnitData and an id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void LogicalUnitAdded(VirtualLogicalUnitData logicalUnit);

        [OperationContract(IsOneWay = true)]
        void LogicalUnitRemoved(string logicalUnitId);

        [OperationContract(IsOneWay = true)]
        void LogicalUnitChanged(VirtualLogicalUnitData logicalUnit);

        /// <summary>
        /// Target devices use VirtualTargetDeviceData, reported apart from logical units.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TargetDeviceAdded(VirtualTargetDeviceData targetDevice);

        [OperationContract(IsOneWay = true)]
        void TargetDeviceRemoved(string targetDeviceId);

        [OperationContract(IsOneWay = true)]
        void TargetDeviceChanged(VirtualTargetDeviceData targetDevice);

        /// <summary>
        /// Target domains use VirtualTargetDomainData and their own id strings.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void TargetDomainAdded(VirtualTargetDomainData targetDomain);

        [OperationContract(IsOneWay = true)]
        void TargetDomainRemoved(string targetDomainId);

        [OperationContract(IsOneWay = true)]
        void TargetDomainChanged(VirtualTargetDomainData targetDomain);

        [OperationContract(IsOneWay = true)]
        void VvolBindingAdded(VVOLBindingData binding);

        /// <summary>
        /// Unlike the other Removed callbacks, this one passes a whole VVOLBindingData rather than
        /// an id string, so a handler must find the binding from the data it carries.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VvolBindingRemoved(VVOLBindingData binding);

        [OperationContract(IsOneWay = true)]
        void VvolBindingChanged(VVOLBindingData binding);
    }

    /// <summary>
    /// Reports on virtual disks and their groups.
    /// </summary>
    [ServiceContract]
    public interface IVirtualDiskServiceCallback
    {
        /// <summary>
        /// Virtual disks follow the usual pattern with VirtualDiskData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VirtualDiskAdded(VirtualDiskData virtualDisk);

        [OperationContract(IsOneWay = true)]
        void VirtualDiskRemoved(string virtualDiskId);

        [OperationContract(IsOneWay = true)]
        void VirtualDiskChanged(VirtualDiskData virtualDisk);

        /// <summary>
        /// Virtual disk groups have their own set of callbacks and id strings, separate from the
        /// disks.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VirtualDiskGroupAdded(VirtualDiskGroupData virtualDiskGroup);

        [OperationContract(IsOneWay = true)]
        void VirtualDiskGroupRemoved(string virtualDiskGroupId);

        [OperationContract(IsOneWay = true)]
        void VirtualDiskGroupChanged(VirtualDiskGroupData virtualDiskGroup);
    }

    /// <summary>
    /// Reports on storage profiles.
    /// </summary>
    [ServiceContract]
    public interface IStorageProfileServiceCallback
    {
        /// <summary>
        /// Storage profiles follow the usual pattern with StorageProfileData.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void StorageProfileAdded(StorageProfileData profile);

        [OperationContract(IsOneWay = true)]
        void StorageProfileRemoved(string profileId);

        [OperationContract(IsOneWay = true)]
        void StorageProfileChanged(StorageProfileData profile);
    }

    /// <summary>
    /// Reports on virtual disk templates.
    /// </summary>
    [ServiceContract]
    public interface IVirtualDiskTemplateServiceCallback
    {
        /// <summary>
        /// Virtual disk templates use VirtualDiskTemplateData, distinct from the monitor Template*
        /// callbacks.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VirtualDiskTemplateAdded(VirtualDiskTemplateData template);

        [OperationContract(IsOneWay = true)]
        void VirtualDiskTemplateRemoved(string templateId);

        [OperationContract(IsOneWay = true)]
        void VirtualDiskTemplateChanged(VirtualDiskTemplateData template);
    }

    /// <summary>
    /// Reports on witnesses.
    /// </summary>
    [ServiceContract]
    public interface IWitnessServiceCallback
    {
        /// <summary>
        /// Witnesses follow the usual pattern with WitnessData and an id string on removal.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void WitnessAdded(WitnessData witness);

        [OperationContract(IsOneWay = true)]
        void WitnessRemoved(string witnessId);

        [OperationContract(IsOneWay = true)]
        void WitnessChanged(WitnessData witness);
    }

    /// <summary>
    /// The callback contract of <see cref="IStorageServices"/>: every report the service makes.
    /// </summary>
    public interface IStorageServicesCallback :
        IBackendServicesCallback,
        IDiagnosticServicesCallback,
        IHostServicesCallback,
        IRegionServicesCallback,
        IReplicationServicesCallback,
        ISecurityServicesCallback,
        ISupportServicesCallback,
        ITransportServicesCallback,
        IVirtualizationServicesCallback,
        IMappingServiceCallback,
        IVirtualDiskServiceCallback,
        IStorageProfileServiceCallback,
        IVirtualDiskTemplateServiceCallback,
        IWitnessServiceCallback
    {
    }
}
