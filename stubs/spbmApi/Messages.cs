// Stands in for the missing part of the generated PBM/vim25 proxy code (svcutil output that can't be had): the wrapped request/response message contracts the client builds (_this and one field per parameter; returnval).
namespace spbmApi
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="PbmCheckCompliance", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckComplianceRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("entities")] public PbmServerObjectRef[] entities;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmProfileId profile;
    }
    [MessageContract(WrapperName="PbmCheckComplianceResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckComplianceResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmComplianceResult[] returnval;
    }
    [MessageContract(WrapperName="PbmFetchComplianceResult", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchComplianceResultRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("entities")] public PbmServerObjectRef[] entities;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmProfileId profile;
    }
    [MessageContract(WrapperName="PbmFetchComplianceResultResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchComplianceResultResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmComplianceResult[] returnval;
    }
    [MessageContract(WrapperName="PbmCheckRollupCompliance", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckRollupComplianceRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("entity")] public PbmServerObjectRef[] entity;
    }
    [MessageContract(WrapperName="PbmCheckRollupComplianceResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckRollupComplianceResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmRollupComplianceResult[] returnval;
    }
    [MessageContract(WrapperName="PbmFetchRollupComplianceResult", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchRollupComplianceResultRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("entity")] public PbmServerObjectRef[] entity;
    }
    [MessageContract(WrapperName="PbmFetchRollupComplianceResultResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchRollupComplianceResultResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmRollupComplianceResult[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryByRollupComplianceStatus", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryByRollupComplianceStatusRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public string status;
    }
    [MessageContract(WrapperName="PbmQueryByRollupComplianceStatusResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryByRollupComplianceStatusResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmServerObjectRef[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryMatchingHub", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryMatchingHubRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("hubsToSearch")] public PbmPlacementHub[] hubsToSearch;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmProfileId profile;
    }
    [MessageContract(WrapperName="PbmQueryMatchingHubResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryMatchingHubResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmPlacementHub[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryMatchingHubWithSpec", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryMatchingHubWithSpecRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("hubsToSearch")] public PbmPlacementHub[] hubsToSearch;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmCapabilityProfileCreateSpec createSpec;
    }
    [MessageContract(WrapperName="PbmQueryMatchingHubWithSpecResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryMatchingHubWithSpecResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmPlacementHub[] returnval;
    }
    [MessageContract(WrapperName="PbmCheckCompatibility", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckCompatibilityRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("hubsToSearch")] public PbmPlacementHub[] hubsToSearch;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmProfileId profile;
    }
    [MessageContract(WrapperName="PbmCheckCompatibilityResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckCompatibilityResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmPlacementCompatibilityResult[] returnval;
    }
    [MessageContract(WrapperName="PbmCheckCompatibilityWithSpec", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckCompatibilityWithSpecRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("hubsToSearch")] public PbmPlacementHub[] hubsToSearch;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmCapabilityProfileCreateSpec profileSpec;
    }
    [MessageContract(WrapperName="PbmCheckCompatibilityWithSpecResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckCompatibilityWithSpecResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmPlacementCompatibilityResult[] returnval;
    }
    [MessageContract(WrapperName="PbmCheckRequirements", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckRequirementsRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("hubsToSearch")] public PbmPlacementHub[] hubsToSearch;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public PbmServerObjectRef placementSubjectRef;
        [MessageBodyMember(Namespace="urn:pbm", Order=3)] [XmlElement("placementSubjectRequirement")] public PbmPlacementRequirement[] placementSubjectRequirement;
    }
    [MessageContract(WrapperName="PbmCheckRequirementsResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmCheckRequirementsResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmPlacementCompatibilityResult[] returnval;
    }
    [MessageContract(WrapperName="PbmFetchResourceType", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchResourceTypeRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
    }
    [MessageContract(WrapperName="PbmFetchResourceTypeResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchResourceTypeResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmProfileResourceType[] returnval;
    }
    [MessageContract(WrapperName="PbmFetchVendorInfo", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchVendorInfoRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmProfileResourceType resourceType;
    }
    [MessageContract(WrapperName="PbmFetchVendorInfoResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchVendorInfoResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmCapabilityVendorResourceTypeInfo[] returnval;
    }
    [MessageContract(WrapperName="PbmFetchCapabilityMetadata", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchCapabilityMetadataRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmProfileResourceType resourceType;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public string vendorUuid;
    }
    [MessageContract(WrapperName="PbmFetchCapabilityMetadataResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchCapabilityMetadataResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmCapabilityMetadataPerCategory[] returnval;
    }
    [MessageContract(WrapperName="PbmFetchCapabilitySchema", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchCapabilitySchemaRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public string vendorUuid;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] [XmlElement("lineOfService")] public string[] lineOfService;
    }
    [MessageContract(WrapperName="PbmFetchCapabilitySchemaResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFetchCapabilitySchemaResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmCapabilitySchema[] returnval;
    }
    [MessageContract(WrapperName="PbmDelete", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmDeleteRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("profileId")] public PbmProfileId[] profileId;
    }
    [MessageContract(WrapperName="PbmDeleteResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmDeleteResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmProfileOperationOutcome[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryProfile", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryProfileRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmProfileResourceType resourceType;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public string profileCategory;
    }
    [MessageContract(WrapperName="PbmQueryProfileResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryProfileResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmProfileId[] returnval;
    }
    [MessageContract(WrapperName="PbmRetrieveContent", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmRetrieveContentRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("profileIds")] public PbmProfileId[] profileIds;
    }
    [MessageContract(WrapperName="PbmRetrieveContentResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmRetrieveContentResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmProfile[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedProfiles", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedProfilesRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("entities")] public PbmServerObjectRef[] entities;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedProfilesResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedProfilesResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmQueryProfileResult[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedProfile", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedProfileRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmServerObjectRef entity;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedProfileResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedProfileResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmProfileId[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedEntity", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedEntityRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmProfileId profile;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] public string entityType;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedEntityResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedEntityResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmServerObjectRef[] returnval;
    }
    [MessageContract(WrapperName="PbmAssignDefaultRequirementProfile", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmAssignDefaultRequirementProfileRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmProfileId profile;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] [XmlElement("datastores")] public PbmPlacementHub[] datastores;
    }
    [MessageContract(WrapperName="PbmAssignDefaultRequirementProfileResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmAssignDefaultRequirementProfileResponse { }
    [MessageContract(WrapperName="PbmFindApplicableDefaultProfile", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFindApplicableDefaultProfileRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("datastores")] public PbmPlacementHub[] datastores;
    }
    [MessageContract(WrapperName="PbmFindApplicableDefaultProfileResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmFindApplicableDefaultProfileResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmProfile[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryDefaultRequirementProfiles", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryDefaultRequirementProfilesRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("datastores")] public PbmPlacementHub[] datastores;
    }
    [MessageContract(WrapperName="PbmQueryDefaultRequirementProfilesResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryDefaultRequirementProfilesResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmDefaultProfileInfo[] returnval;
    }
    [MessageContract(WrapperName="PbmQuerySpaceStatsForStorageContainer", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQuerySpaceStatsForStorageContainerRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] public PbmServerObjectRef datastore;
        [MessageBodyMember(Namespace="urn:pbm", Order=2)] [XmlElement("capabilityProfileId")] public PbmProfileId[] capabilityProfileId;
    }
    [MessageContract(WrapperName="PbmQuerySpaceStatsForStorageContainerResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQuerySpaceStatsForStorageContainerResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmDatastoreSpaceStatistics[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedEntities", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedEntitiesRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("profiles")] public PbmProfileId[] profiles;
    }
    [MessageContract(WrapperName="PbmQueryAssociatedEntitiesResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryAssociatedEntitiesResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmQueryProfileResult[] returnval;
    }
    [MessageContract(WrapperName="PbmQueryReplicationGroups", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryReplicationGroupsRequest
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] public ManagedObjectReference _this;
        [MessageBodyMember(Namespace="urn:pbm", Order=1)] [XmlElement("entities")] public PbmServerObjectRef[] entities;
    }
    [MessageContract(WrapperName="PbmQueryReplicationGroupsResponse", WrapperNamespace="urn:pbm", IsWrapped=true)]
    public class PbmQueryReplicationGroupsResponse
    {
        [MessageBodyMember(Namespace="urn:pbm", Order=0)] [XmlElement("returnval")] public PbmQueryReplicationGroupResult[] returnval;
    }
}
