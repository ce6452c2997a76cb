/*
 * Gives the storage service proxy a callback type that reacts to nothing. The constructor passes
 * the connector to BaseServiceProxy and sets CallbacksToSubscribe to an empty array. Every event
 * method below has an empty body, so any notification reaching this object is discarded and
 * changes no state. NonEventingServiceAgent builds this proxy and exposes its Service. Current
 * server state therefore has to be read by calling the service, not by waiting for events.
 */
using System;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Engine.Workflow.UniversalServices;


namespace EvveVex.NonEventingServiceAgent
{
	/// <summary>
	/// Proxy to the non-eventing RALNEZO ServiceProxy.
	/// </summary>
	public class NonEventingServiceProxy : BaseServiceProxy<IStorageServices, IStorageServicesCallback>,
		IStorageServicesCallback, IBackendServicesCallback, IPhysicalDiskServiceCallback, ILogicalDiskServiceCallback,
		IDiskPoolServiceCallback, IDiagnosticServicesCallback, IMonitorServiceCallback, ILogServiceCallback,
		IPerformanceRecordingServiceCallback, IPerformanceRecordingServiceCallbackDeprecated, IInteractorServiceCallback,
		IHostServicesCallback, IServerLocalityServiceCallback, IRegionServicesCallback, IConfigurationServiceCallback,
		INodeServiceCallback, IReplicationServicesCallback, IMirrorServiceCallback, IAsyncReplicationServiceCallback,
		ISnapshotServiceCallback, IRollbackServiceCallback, ISecurityServicesCallback, IAuthorizationServiceCallback,
		IKmipServiceCallback, ISupportServicesCallback, ITaskServiceCallback, ITransportServicesCallback,
		IVirtualizationServicesCallback, IMappingServiceCallback, IVirtualDiskServiceCallback,
		IStorageProfileServiceCallback, IVirtualDiskTemplateServiceCallback, IWitnessServiceCallback
	{
		//---------------------------------------------------------
		#region Construction

		/// <summary>
		/// Creates new instance of NonEventingServiceProxy.
		/// </summary>
		public NonEventingServiceProxy(ClientProxies.IProxyConnector connector)
			: base(connector)
		{
			// This is "non-eventing" so it will not subscribe to the RALNEZO callbacks.

			CallbacksToSubscribe = new string[] { };
		}
		#endregion

		#region IStorageServicesCallback Members

		/// <summary>
		/// The snapshot change arrives with the whole SnapshotData, which the body ignores, so no
		/// local snapshot copy has to be kept in step with the server.
		/// </summary>
		public void SnapshotChanged(SnapshotData snapshot)
		{
		}

		/// <summary>
		/// Added and Changed handlers receive the full data object, while Removed handlers receive
		/// only an id string; all three have empty bodies, so no physical disk list exists here to
		/// update.
		/// </summary>
		public void PhysicalDiskAdded(PhysicalDiskData disk)
		{
		}

		public void PhysicalDiskRemoved(string diskId)
		{
		}

		public void PhysicalDiskChanged(PhysicalDiskData disk)
		{
		}

		/// <summary>
		/// Disk path events follow the same Added, Removed, Changed pattern, and the DiskPathData
		/// is dropped on return.
		/// </summary>
		public void DiskPathAdded(DiskPathData path)
		{
		}

		public void DiskPathRemoved(string pathId)
		{
		}

		public void DiskPathChanged(DiskPathData path)
		{
		}

		public void SharedPhysicalDiskAdded(SharedPhysicalDiskData disk)
		{
		}

		public void SharedPhysicalDiskRemoved(string diskId)
		{
		}

		public void SharedPhysicalDiskChanged(SharedPhysicalDiskData disk)
		{
		}

		public void LogicalDiskAdded(LogicalDiskData logicaldisk)
		{
		}

		public void LogicalDiskRemoved(string logicalDiskId)
		{
		}

		public void LogicalDiskChanged(LogicalDiskData disk)
		{
		}

		/// <summary>
		/// Attach and detach both pass a StreamLogicalDiskData rather than an id, and both are
		/// ignored.
		/// </summary>
		public void StreamAttached(StreamLogicalDiskData disk)
		{
		}

		public void StreamDetached(StreamLogicalDiskData disk)
		{
		}

		public void DiskPoolAdded(DiskPoolData pool)
		{
		}

		public void DiskPoolRemoved(string poolId)
		{
		}

		public void DiskPoolChanged(DiskPoolData pool)
		{
		}

		public void SharedDiskPoolAdded(SharedDiskPoolData sharedPool)
		{
		}

		public void SharedDiskPoolRemoved(string sharedPoolId)
		{
		}

		public void SharedDiskPoolChanged(SharedDiskPoolData sharedPool)
		{
		}

		/// <summary>
		/// Pool membership relations are reported like objects of their own, with only a relation
		/// id on removal; none of them is tracked here.
		/// </summary>
		public void PoolMemberChanged(PoolMemberData relation)
		{
		}

		public void PoolMemberAdded(PoolMemberData relation)
		{
		}

		public void PoolMemberRemoved(string relationId)
		{
		}

		public void MonitorAdded(MonitorData monitor)
		{
		}

		public void MonitorRemoved(string monitorId)
		{
		}

		public void MonitorChanged(MonitorData monitor)
		{
		}

		public void TemplateAdded(MonitorTemplateData template)
		{
		}

		public void TemplateRemoved(string templateId)
		{
		}

		public void TemplateChanged(MonitorTemplateData template)
		{
		}

		/// <summary>
		/// Receives newly logged messages as an array; an empty or null array makes no difference,
		/// since the body never reads it.
		/// </summary>
		public void NewMessagesLogged(LogMessage[] messages)
		{
		}

		/// <summary>
		/// Takes no argument, unlike most handlers here; acknowledgement of messages on the server
		/// leaves this object unchanged.
		/// </summary>
		public void NewMessagesAcknowledged()
		{
		}

		public void HostGroupAdded(HostGroupData group)
		{
		}

		public void HostGroupRemoved(string groupId)
		{
		}

		public void HostGroupChanged(HostGroupData group)
		{
		}

		public void ClientHostAdded(ClientHostData host)
		{
		}

		public void ClientHostRemoved(string clientId)
		{
		}

		public void ClientHostChanged(ClientHostData host)
		{
		}

		/// <summary>
		/// The Vim handlers cover connectors, datacenters, clusters and datastores; all are
		/// ignored, so any vCenter inventory would have to be fetched through the service.
		/// </summary>
		public void VimConnectorAdded(VimConnectorData connector)
		{
		}

		public void VimConnectorRemoved(string connectorId)
		{
		}

		public void VimConnectorChanged(VimConnectorData connector)
		{
		}

		public void VimDatacenterAdded(VimDatacenterData datacenter)
		{
		}

		public void VimDatacenterRemoved(string datacenterId)
		{
		}

		public void VimDatacenterChanged(VimDatacenterData datacenter)
		{
		}

		public void VimClusterAdded(VimClusterData cluster)
		{
		}

		public void VimClusterRemoved(string clusterId)
		{
		}

		public void VimClusterChanged(VimClusterData cluster)
		{
		}

		public void VimDatastoreAdded(VimDatastoreData datastore)
		{
		}

		public void VimDatastoreRemoved(string datastoreId)
		{
		}

		public void VimDatastoreChanged(VimDatastoreData datastore)
		{
		}

		public void ServerHostAdded(ServerHostData host)
		{
		}

		public void ServerHostRemoved(string serverId)
		{
		}

		public void ServerHostChanged(ServerHostData host)
		{
		}

		public void ServerHostGroupAdded(ServerHostGroupData hostGroup)
		{
		}

		public void ServerHostGroupRemoved(string groupId)
		{
		}

		public void ServerHostGroupChanged(ServerHostGroupData hostGroup)
		{
		}

		public void PartnershipAdded(PartnershipData partnership)
		{
		}

		public void PartnershipRemoved(string partnershipId)
		{
		}

		public void PartnershipChanged(PartnershipData partnership)
		{
		}

		public void ClientServerRelationAdded(ClientServerRelationData relation)
		{
		}

		public void ClientServerRelationRemoved(string relationId)
		{
		}

		public void ClientServerRelationChanged(ClientServerRelationData relation)
		{
		}

		/// <summary>
		/// Reset and change both carry a whole ConfigurationData; neither one resets or stores
		/// anything in this proxy.
		/// </summary>
		public void ConfigurationReset(ConfigurationData config)
		{
		}

		public void ConfigurationChanged(ConfigurationData config)
		{
		}

		/// <summary>
		/// Node membership and connection events are ignored, so a node going offline is not
		/// noticed through this object.
		/// </summary>
		public void NodeAdded(RegionNodeData node)
		{
		}

		public void NodeRemoved(string nodeId)
		{
		}

		public void NodeConnected(RegionNodeData node)
		{
		}

		public void NodeDisconnected(RegionNodeData node)
		{
		}

		/// <summary>
		/// Marked Obsolete, as are MirrorChanged, SessionDataChanged and DataStoreEndpointChanged;
		/// the attribute changes nothing at run time, and like every handler here the body does
		/// nothing.
		/// </summary>
		[Obsolete]
		public void MirrorAdded(MirrorData mirror)
		{
		}

		public void MirrorRemoved(string mirrorId)
		{
		}

		[Obsolete]
		public void MirrorChanged(MirrorData mirror)
		{
		}

		public void ReplicationAdded(AsyncReplicationData replication)
		{
		}

		public void ReplicationRemoved(string replicationId)
		{
		}

		public void ReplicationChanged(AsyncReplicationData replication)
		{
		}

		/// <summary>
		/// Receives the AsyncReplicationData of the replication in question; this object sends no
		/// response, since the body is empty.
		/// </summary>
		public void ChecksumTransferRequested(AsyncReplicationData replication)
		{
		}

		public void SnapshotAdded(SnapshotData snapshot)
		{
		}

		public void SnapshotRemoved(string snapshotId)
		{
		}

		public void SnapshotGroupChanged(SnapshotGroupData snapshotGroup)
		{
		}

		public void RollbackAdded(RollbackData rollback)
		{
		}

		public void RollbackRemoved(string rollbackId)
		{
		}

		public void RollbackChanged(RollbackData rollback)
		{
		}

		public void UserAdded(UserData user)
		{
		}

		public void UserRemoved(string userId)
		{
		}

		public void UserChanged(UserData user)
		{
		}

		public void RoleAdded(RoleData role)
		{
		}

		public void RoleRemoved(string roleId)
		{
		}

		public void RoleChanged(RoleData role)
		{
		}

		public void OwnershipAdded(OwnershipData data)
		{
		}

		public void OwnershipRemoved(string ownershipId)
		{
		}

		public void OwnershipChanged(OwnershipData ownership)
		{
		}

		public void UserRoleRelationAdded(UserRoleRelationData relation)
		{
		}

		public void UserRoleRelationRemoved(string relationId)
		{
		}

		public void UserRoleRelationChanged(UserRoleRelationData relation)
		{
		}

		/// <summary>
		/// Task, action and trigger events are ignored, so the progress of server tasks is not
		/// reported through this proxy.
		/// </summary>
		public void TaskAdded(TaskData task)
		{
		}

		public void TaskRemoved(string taskId)
		{
		}

		public void TaskChanged(TaskData task)
		{
		}

		public void ActionAdded(TaskActionData action)
		{
		}

		public void ActionRemoved(string actionId)
		{
		}

		public void ActionChanged(TaskActionData action)
		{
		}

		public void TriggerAdded(TaskTriggerData trigger)
		{
		}

		public void TriggerRemoved(string triggerId)
		{
		}

		public void TriggerChanged(TaskTriggerData trigger)
		{
		}

		public void PortAdded(ScsiPortData port)
		{
		}

		public void PortRemoved(string portId)
		{
		}

		public void PortChanged(ScsiPortData port)
		{
		}

		public void ConnectionAdded(PortConnectionData con)
		{
		}

		public void ConnectionRemoved(string connId)
		{
		}

		public void ConnectionChanged(PortConnectionData con)
		{
		}

		public void LogicalUnitAdded(VirtualLogicalUnitData logicalUnit)
		{
		}

		public void LogicalUnitRemoved(string logicalUnitId)
		{
		}

		public void LogicalUnitChanged(VirtualLogicalUnitData logicalUnit)
		{
		}

		public void TargetDeviceAdded(VirtualTargetDeviceData targetDevice)
		{
		}

		public void TargetDeviceRemoved(string targetDeviceId)
		{
		}

		public void TargetDeviceChanged(VirtualTargetDeviceData targetDevice)
		{
		}

		public void TargetDomainAdded(VirtualTargetDomainData targetDomain)
		{
		}

		public void TargetDomainRemoved(string targetDomainId)
		{
		}

		public void TargetDomainChanged(VirtualTargetDomainData targetDomain)
		{
		}

		public void VvolBindingAdded(VVOLBindingData binding)
		{
		}

		/// <summary>
		/// Unlike the other Removed handlers, this one receives the whole VVOLBindingData instead
		/// of an id string; all three binding handlers ignore their argument.
		/// </summary>
		public void VvolBindingRemoved(VVOLBindingData binding)
		{
		}

		public void VvolBindingChanged(VVOLBindingData binding)
		{
		}

		public void VirtualDiskAdded(VirtualDiskData virtualDisk)
		{
		}

		public void VirtualDiskRemoved(string virtualDiskId)
		{
		}

		public void VirtualDiskChanged(VirtualDiskData virtualDisk)
		{
		}

		public void VirtualDiskGroupAdded(VirtualDiskGroupData virtualDiskGroup)
		{
		}

		public void VirtualDiskGroupRemoved(string virtualDiskGroupId)
		{
		}

		public void VirtualDiskGroupChanged(VirtualDiskGroupData virtualDiskGroup)
		{
		}

		public void StorageProfileAdded(StorageProfileData profile)
		{
		}

		public void StorageProfileRemoved(string profileId)
		{
		}

		public void StorageProfileChanged(StorageProfileData profile)
		{
		}

		public void RecordingSessionDataAdded(PerformanceRecordingSessionData sessionData)
		{
		}

		public void RecordingSessionDataChanged(PerformanceRecordingSessionData sessionData)
		{
		}

		public void RecordingSessionDataRemoved(string sessionId)
		{
		}

		/// <summary>
		/// Takes PerfRecordingSessionData, a different type from the
		/// PerformanceRecordingSessionData passed to the three RecordingSessionData handlers above.
		/// </summary>
		[Obsolete]
		public void SessionDataChanged(PerfRecordingSessionData sessionData)
		{
		}

		public void RecordingEndpointAdded(RecordingEndpointData recordingEndpointData)
		{
		}

		public void RecordingEndpointRemoved(string recordingEndpointId)
		{
		}

		public void RecordingEndpointChanged(RecordingEndpointData recordingEndpointData)
		{
		}

		[Obsolete]
		public void DataStoreEndpointChanged(DataStoreEndpointData dataStoreEndpointData)
		{
		}

		/// <summary>
		/// Takes an endpoint id plus an array of instance data, and its Removed counterpart takes
		/// an array of instance id strings; both arrays are ignored whatever their length.
		/// </summary>
		public void PerformanceInstanceDataChanged(string endpointId, PerformanceInstanceData[] instances)
		{
		}

		public void PerformanceInstanceDataRemoved(string endpointId, string[] instances)
		{
		}

		public void RecordingStatisticsChanged(PerfRecordingStatisticsData statistics)
		{
		}

		/// <summary>
		/// Operation state changes and removals are dropped, so operations started through Service
		/// cannot be followed by callback.
		/// </summary>
		public void OperationStateChanged(OperationData operation)
		{
		}

		public void OperationRemoved(string operationId)
		{
		}

		public void VirtualDiskTemplateAdded(VirtualDiskTemplateData template)
		{
		}

		public void VirtualDiskTemplateRemoved(string templateId)
		{
		}

		public void VirtualDiskTemplateChanged(VirtualDiskTemplateData template)
		{
		}

		/// <summary>
		/// Mirror relations have their own Added, Removed and Changed trio next to the obsolete
		/// mirror handlers; all of them do nothing.
		/// </summary>
		public void MirrorRelationAdded(MirrorRelationData mirrorRelation)
		{
		}

		public void MirrorRelationRemoved(string mirrorRelationId)
		{
		}

		public void MirrorRelationChanged(MirrorRelationData mirrorRelation)
		{
		}

		public void iScsiSessionAdded(iScsiSessionData session)
		{
		}

		public void iScsiSessionRemoved(string sessionId)
		{
		}

		public void iScsiSessionChanged(iScsiSessionData session)
		{
		}

		public void iScsiTargetAdded(iScsiTargetData target)
		{
		}

		public void iScsiTargetRemoved(string targetId)
		{
		}

		public void iScsiTargetChanged(iScsiTargetData target)
		{
		}

		public void WitnessAdded(WitnessData witness)
		{
		}

		public void WitnessRemoved(string witnessId)
		{
		}

		public void WitnessChanged(WitnessData witness)
		{
		}

		/// <summary>
		/// KMIP endpoint changes are ignored, so no endpoint list is held here.
		/// </summary>
		public void KmipEndpointAdded(KmipEndpointData endpoint)
		{
		}

		public void KmipEndpointRemoved(string endpointId)
		{
		}

		public void KmipEndpointChanged(KmipEndpointData endpoint)
		{
		}

		/// <summary>
		/// The DvaPool group covers pools, devices, disks and volumes; each of their handlers has
		/// an empty body.
		/// </summary>
		public void DvaPoolAdded(DvaPoolData pool)
		{
		}

		public void DvaPoolRemoved(string poolId)
		{
		}

		public void DvaPoolChanged(DvaPoolData pool)
		{
		}

		public void DvaPoolDeviceAdded(DvaPoolDeviceData device)
		{
		}

		public void DvaPoolDeviceChanged(DvaPoolDeviceData device)
		{
		}

		public void DvaPoolDeviceRemoved(string deviceId)
		{
		}

		public void DvaPoolDiskAdded(DvaPoolDiskData disk)
		{
		}

		public void DvaPoolDiskRemoved(string diskId)
		{
		}

		public void DvaPoolDiskChanged(DvaPoolDiskData disk)
		{
		}

		public void DvaPoolVolAdded(DvaPoolVolData vol)
		{
		}

		public void DvaPoolVolRemoved(string volId)
		{
		}

		public void DvaPoolVolChanged(DvaPoolVolData vol)
		{
		}

		public void ServerLocalityAdded(ServerLocalityData serverLocalityData)
		{
		}

		/// <summary>
		/// The parameter is named serverLocalityData but is a string id, like those of the other
		/// Removed handlers; it is ignored.
		/// </summary>
		public void ServerLocalityRemoved(string serverLocalityData)
		{
		}

		public void ServerLocalityChanged(ServerLocalityData serverLocalityData)
		{
		}

		#endregion
	}
}
