/*
 * Every class here is a WCF data contract with no [DataMember], so DataContractSerializer writes
 * each one as an empty element and, reading, skips whatever members the service sends, which lets
 * the client take these values without knowing their fields. The contract name on the wire
 * defaults to the class name, and its namespace to one built from the CLR namespace
 * EvveVex.Executive, so renaming a class or moving it to another namespace changes the contract
 * the service must match.
 */
using System.Runtime.Serialization;

namespace EvveVex.Executive
{
    // What the service hands to the callbacks of IStorageServicesCallback and to no operation the
    // clients call. The non-eventing client subscribes to no callback and reads none of them, so
    // they carry no members.

    [DataContract] public class SnapshotData { }
    /// <summary>
    /// Adding a [DataMember] to any of these makes the client read that member from the service's
    /// messages; until then, whatever the member holds is lost on reading.
    /// </summary>
    [DataContract] public class SnapshotGroupData { }
    [DataContract] public class DiskPathData { }
    [DataContract] public class SharedPhysicalDiskData { }
    [DataContract] public class LogicalDiskData { }
    [DataContract] public class StreamLogicalDiskData { }
    [DataContract] public class SharedDiskPoolData { }
    [DataContract] public class PoolMemberData { }
    [DataContract] public class MonitorData { }
    [DataContract] public class MonitorTemplateData { }
    [DataContract] public class HostGroupData { }
    [DataContract] public class VimConnectorData { }
    [DataContract] public class VimDatacenterData { }
    [DataContract] public class VimClusterData { }
    [DataContract] public class VimDatastoreData { }
    [DataContract] public class ServerHostGroupData { }
    [DataContract] public class PartnershipData { }
    [DataContract] public class ClientServerRelationData { }
    [DataContract] public class ConfigurationData { }
    [DataContract] public class RegionNodeData { }
    [DataContract] public class MirrorData { }
    [DataContract] public class MirrorRelationData { }
    [DataContract] public class AsyncReplicationData { }
    [DataContract] public class RollbackData { }
    [DataContract] public class OwnershipData { }
    [DataContract] public class TaskData { }
    [DataContract] public class TaskActionData { }
    [DataContract] public class TaskTriggerData { }
    [DataContract] public class PortConnectionData { }
    /// <summary>
    /// The lower-case start stays as it is: contract names are matched with case, so this name must
    /// equal the service's.
    /// </summary>
    [DataContract] public class iScsiTargetData { }
    [DataContract] public class VirtualLogicalUnitData { }
    [DataContract] public class VirtualTargetDeviceData { }
    [DataContract] public class VirtualTargetDomainData { }
    [DataContract] public class VVOLBindingData { }
    [DataContract] public class VirtualDiskGroupData { }
    [DataContract] public class StorageProfileData { }
    /// <summary>
    /// This class and PerfRecordingSessionData are separate contracts with separate wire names;
    /// neither stands in for the other.
    /// </summary>
    [DataContract] public class PerformanceRecordingSessionData { }
    [DataContract] public class PerfRecordingSessionData { }
    [DataContract] public class RecordingEndpointData { }
    [DataContract] public class DataStoreEndpointData { }
    [DataContract] public class PerfRecordingStatisticsData { }
    [DataContract] public class WitnessData { }
    [DataContract] public class KmipEndpointData { }
    [DataContract] public class DvaPoolData { }
    [DataContract] public class DvaPoolDeviceData { }
    [DataContract] public class DvaPoolDiskData { }
    [DataContract] public class DvaPoolVolData { }
    /// <summary>
    /// Each class is public, so merging or removing one also breaks any caller that names the type.
    /// </summary>
    [DataContract] public class ServerLocalityData { }
}
