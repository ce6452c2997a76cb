// Stands in for the missing part of the generated PBM/vim25 proxy code (svcutil output that can't be had): the PBM port interface, written from PbmPortTypeClient's Channel calls.
namespace spbmApi
{
    using System;
    using System.ServiceModel;

    [ServiceContract(Namespace="urn:pbm", ConfigurationName="spbmApi.PbmPortType")]
    public interface PbmPortType
    {
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [return: MessageParameter(Name="returnval")]
        PbmServiceInstanceContent PbmRetrieveServiceContent(ManagedObjectReference _this);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmRetrieveServiceContent(ManagedObjectReference _this, AsyncCallback callback, object asyncState);
        [return: MessageParameter(Name="returnval")]
        PbmServiceInstanceContent EndPbmRetrieveServiceContent(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmCheckComplianceResponse PbmCheckCompliance(PbmCheckComplianceRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmCheckCompliance(PbmCheckComplianceRequest request, AsyncCallback callback, object asyncState);
        PbmCheckComplianceResponse EndPbmCheckCompliance(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFetchComplianceResultResponse PbmFetchComplianceResult(PbmFetchComplianceResultRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFetchComplianceResult(PbmFetchComplianceResultRequest request, AsyncCallback callback, object asyncState);
        PbmFetchComplianceResultResponse EndPbmFetchComplianceResult(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmCheckRollupComplianceResponse PbmCheckRollupCompliance(PbmCheckRollupComplianceRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmCheckRollupCompliance(PbmCheckRollupComplianceRequest request, AsyncCallback callback, object asyncState);
        PbmCheckRollupComplianceResponse EndPbmCheckRollupCompliance(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFetchRollupComplianceResultResponse PbmFetchRollupComplianceResult(PbmFetchRollupComplianceResultRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFetchRollupComplianceResult(PbmFetchRollupComplianceResultRequest request, AsyncCallback callback, object asyncState);
        PbmFetchRollupComplianceResultResponse EndPbmFetchRollupComplianceResult(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryByRollupComplianceStatusResponse PbmQueryByRollupComplianceStatus(PbmQueryByRollupComplianceStatusRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryByRollupComplianceStatus(PbmQueryByRollupComplianceStatusRequest request, AsyncCallback callback, object asyncState);
        PbmQueryByRollupComplianceStatusResponse EndPbmQueryByRollupComplianceStatus(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryMatchingHubResponse PbmQueryMatchingHub(PbmQueryMatchingHubRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryMatchingHub(PbmQueryMatchingHubRequest request, AsyncCallback callback, object asyncState);
        PbmQueryMatchingHubResponse EndPbmQueryMatchingHub(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryMatchingHubWithSpecResponse PbmQueryMatchingHubWithSpec(PbmQueryMatchingHubWithSpecRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryMatchingHubWithSpec(PbmQueryMatchingHubWithSpecRequest request, AsyncCallback callback, object asyncState);
        PbmQueryMatchingHubWithSpecResponse EndPbmQueryMatchingHubWithSpec(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmCheckCompatibilityResponse PbmCheckCompatibility(PbmCheckCompatibilityRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmCheckCompatibility(PbmCheckCompatibilityRequest request, AsyncCallback callback, object asyncState);
        PbmCheckCompatibilityResponse EndPbmCheckCompatibility(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmCheckCompatibilityWithSpecResponse PbmCheckCompatibilityWithSpec(PbmCheckCompatibilityWithSpecRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmCheckCompatibilityWithSpec(PbmCheckCompatibilityWithSpecRequest request, AsyncCallback callback, object asyncState);
        PbmCheckCompatibilityWithSpecResponse EndPbmCheckCompatibilityWithSpec(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmCheckRequirementsResponse PbmCheckRequirements(PbmCheckRequirementsRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmCheckRequirements(PbmCheckRequirementsRequest request, AsyncCallback callback, object asyncState);
        PbmCheckRequirementsResponse EndPbmCheckRequirements(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFetchResourceTypeResponse PbmFetchResourceType(PbmFetchResourceTypeRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFetchResourceType(PbmFetchResourceTypeRequest request, AsyncCallback callback, object asyncState);
        PbmFetchResourceTypeResponse EndPbmFetchResourceType(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFetchVendorInfoResponse PbmFetchVendorInfo(PbmFetchVendorInfoRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFetchVendorInfo(PbmFetchVendorInfoRequest request, AsyncCallback callback, object asyncState);
        PbmFetchVendorInfoResponse EndPbmFetchVendorInfo(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFetchCapabilityMetadataResponse PbmFetchCapabilityMetadata(PbmFetchCapabilityMetadataRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFetchCapabilityMetadata(PbmFetchCapabilityMetadataRequest request, AsyncCallback callback, object asyncState);
        PbmFetchCapabilityMetadataResponse EndPbmFetchCapabilityMetadata(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFetchCapabilitySchemaResponse PbmFetchCapabilitySchema(PbmFetchCapabilitySchemaRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFetchCapabilitySchema(PbmFetchCapabilitySchemaRequest request, AsyncCallback callback, object asyncState);
        PbmFetchCapabilitySchemaResponse EndPbmFetchCapabilitySchema(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [return: MessageParameter(Name="returnval")]
        PbmProfileId PbmCreate(ManagedObjectReference _this, PbmCapabilityProfileCreateSpec createSpec);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmCreate(ManagedObjectReference _this, PbmCapabilityProfileCreateSpec createSpec, AsyncCallback callback, object asyncState);
        [return: MessageParameter(Name="returnval")]
        PbmProfileId EndPbmCreate(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void PbmUpdate(ManagedObjectReference _this, PbmProfileId profileId, PbmCapabilityProfileUpdateSpec updateSpec);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmUpdate(ManagedObjectReference _this, PbmProfileId profileId, PbmCapabilityProfileUpdateSpec updateSpec, AsyncCallback callback, object asyncState);
        void EndPbmUpdate(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmDeleteResponse PbmDelete(PbmDeleteRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmDelete(PbmDeleteRequest request, AsyncCallback callback, object asyncState);
        PbmDeleteResponse EndPbmDelete(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryProfileResponse PbmQueryProfile(PbmQueryProfileRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryProfile(PbmQueryProfileRequest request, AsyncCallback callback, object asyncState);
        PbmQueryProfileResponse EndPbmQueryProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmRetrieveContentResponse PbmRetrieveContent(PbmRetrieveContentRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmRetrieveContent(PbmRetrieveContentRequest request, AsyncCallback callback, object asyncState);
        PbmRetrieveContentResponse EndPbmRetrieveContent(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryAssociatedProfilesResponse PbmQueryAssociatedProfiles(PbmQueryAssociatedProfilesRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryAssociatedProfiles(PbmQueryAssociatedProfilesRequest request, AsyncCallback callback, object asyncState);
        PbmQueryAssociatedProfilesResponse EndPbmQueryAssociatedProfiles(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryAssociatedProfileResponse PbmQueryAssociatedProfile(PbmQueryAssociatedProfileRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryAssociatedProfile(PbmQueryAssociatedProfileRequest request, AsyncCallback callback, object asyncState);
        PbmQueryAssociatedProfileResponse EndPbmQueryAssociatedProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryAssociatedEntityResponse PbmQueryAssociatedEntity(PbmQueryAssociatedEntityRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryAssociatedEntity(PbmQueryAssociatedEntityRequest request, AsyncCallback callback, object asyncState);
        PbmQueryAssociatedEntityResponse EndPbmQueryAssociatedEntity(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        [return: MessageParameter(Name="returnval")]
        PbmProfileId PbmQueryDefaultRequirementProfile(ManagedObjectReference _this, PbmPlacementHub hub);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryDefaultRequirementProfile(ManagedObjectReference _this, PbmPlacementHub hub, AsyncCallback callback, object asyncState);
        [return: MessageParameter(Name="returnval")]
        PbmProfileId EndPbmQueryDefaultRequirementProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void PbmResetDefaultRequirementProfile(ManagedObjectReference _this, PbmProfileId profile);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmResetDefaultRequirementProfile(ManagedObjectReference _this, PbmProfileId profile, AsyncCallback callback, object asyncState);
        void EndPbmResetDefaultRequirementProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmAssignDefaultRequirementProfileResponse PbmAssignDefaultRequirementProfile(PbmAssignDefaultRequirementProfileRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmAssignDefaultRequirementProfile(PbmAssignDefaultRequirementProfileRequest request, AsyncCallback callback, object asyncState);
        PbmAssignDefaultRequirementProfileResponse EndPbmAssignDefaultRequirementProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmFindApplicableDefaultProfileResponse PbmFindApplicableDefaultProfile(PbmFindApplicableDefaultProfileRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmFindApplicableDefaultProfile(PbmFindApplicableDefaultProfileRequest request, AsyncCallback callback, object asyncState);
        PbmFindApplicableDefaultProfileResponse EndPbmFindApplicableDefaultProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryDefaultRequirementProfilesResponse PbmQueryDefaultRequirementProfiles(PbmQueryDefaultRequirementProfilesRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryDefaultRequirementProfiles(PbmQueryDefaultRequirementProfilesRequest request, AsyncCallback callback, object asyncState);
        PbmQueryDefaultRequirementProfilesResponse EndPbmQueryDefaultRequirementProfiles(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        void PbmResetVSanDefaultProfile(ManagedObjectReference _this);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmResetVSanDefaultProfile(ManagedObjectReference _this, AsyncCallback callback, object asyncState);
        void EndPbmResetVSanDefaultProfile(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQuerySpaceStatsForStorageContainerResponse PbmQuerySpaceStatsForStorageContainer(PbmQuerySpaceStatsForStorageContainerRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQuerySpaceStatsForStorageContainer(PbmQuerySpaceStatsForStorageContainerRequest request, AsyncCallback callback, object asyncState);
        PbmQuerySpaceStatsForStorageContainerResponse EndPbmQuerySpaceStatsForStorageContainer(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryAssociatedEntitiesResponse PbmQueryAssociatedEntities(PbmQueryAssociatedEntitiesRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryAssociatedEntities(PbmQueryAssociatedEntitiesRequest request, AsyncCallback callback, object asyncState);
        PbmQueryAssociatedEntitiesResponse EndPbmQueryAssociatedEntities(IAsyncResult result);
        [OperationContract(Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        PbmQueryReplicationGroupsResponse PbmQueryReplicationGroups(PbmQueryReplicationGroupsRequest request);
        [OperationContract(AsyncPattern=true, Action="urn:pbm/6.5", ReplyAction="*")]
        [XmlSerializerFormat(SupportFaults=true)]
        IAsyncResult BeginPbmQueryReplicationGroups(PbmQueryReplicationGroupsRequest request, AsyncCallback callback, object asyncState);
        PbmQueryReplicationGroupsResponse EndPbmQueryReplicationGroups(IAsyncResult result);
    }
}
