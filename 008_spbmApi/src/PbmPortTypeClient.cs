using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace spbmApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PbmPortTypeClient : System.ServiceModel.ClientBase<spbmApi.PbmPortType>, spbmApi.PbmPortType {
        
        public PbmPortTypeClient() {
        }
        
        public PbmPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PbmPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PbmPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PbmPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public spbmApi.PbmServiceInstanceContent PbmRetrieveServiceContent(spbmApi.ManagedObjectReference _this) {
            return base.Channel.PbmRetrieveServiceContent(_this);
        }
        
        public System.IAsyncResult BeginPbmRetrieveServiceContent(spbmApi.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmRetrieveServiceContent(_this, callback, asyncState);
        }
        
        public spbmApi.PbmServiceInstanceContent EndPbmRetrieveServiceContent(System.IAsyncResult result) {
            return base.Channel.EndPbmRetrieveServiceContent(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckComplianceResponse spbmApi.PbmPortType.PbmCheckCompliance(spbmApi.PbmCheckComplianceRequest request) {
            return base.Channel.PbmCheckCompliance(request);
        }
        
        public spbmApi.PbmComplianceResult[] PbmCheckCompliance(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities, spbmApi.PbmProfileId profile) {
            spbmApi.PbmCheckComplianceRequest inValue = new spbmApi.PbmCheckComplianceRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.profile = profile;
            spbmApi.PbmCheckComplianceResponse retVal = ((spbmApi.PbmPortType)(this)).PbmCheckCompliance(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmCheckCompliance(spbmApi.PbmCheckComplianceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmCheckCompliance(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmCheckCompliance(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities, spbmApi.PbmProfileId profile, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmCheckComplianceRequest inValue = new spbmApi.PbmCheckComplianceRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.profile = profile;
            return ((spbmApi.PbmPortType)(this)).BeginPbmCheckCompliance(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckComplianceResponse spbmApi.PbmPortType.EndPbmCheckCompliance(System.IAsyncResult result) {
            return base.Channel.EndPbmCheckCompliance(result);
        }
        
        public spbmApi.PbmComplianceResult[] EndPbmCheckCompliance(System.IAsyncResult result) {
            spbmApi.PbmCheckComplianceResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmCheckCompliance(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchComplianceResultResponse spbmApi.PbmPortType.PbmFetchComplianceResult(spbmApi.PbmFetchComplianceResultRequest request) {
            return base.Channel.PbmFetchComplianceResult(request);
        }
        
        public spbmApi.PbmComplianceResult[] PbmFetchComplianceResult(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities, spbmApi.PbmProfileId profile) {
            spbmApi.PbmFetchComplianceResultRequest inValue = new spbmApi.PbmFetchComplianceResultRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.profile = profile;
            spbmApi.PbmFetchComplianceResultResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFetchComplianceResult(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFetchComplianceResult(spbmApi.PbmFetchComplianceResultRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFetchComplianceResult(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFetchComplianceResult(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities, spbmApi.PbmProfileId profile, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFetchComplianceResultRequest inValue = new spbmApi.PbmFetchComplianceResultRequest();
            inValue._this = _this;
            inValue.entities = entities;
            inValue.profile = profile;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFetchComplianceResult(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchComplianceResultResponse spbmApi.PbmPortType.EndPbmFetchComplianceResult(System.IAsyncResult result) {
            return base.Channel.EndPbmFetchComplianceResult(result);
        }
        
        public spbmApi.PbmComplianceResult[] EndPbmFetchComplianceResult(System.IAsyncResult result) {
            spbmApi.PbmFetchComplianceResultResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFetchComplianceResult(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckRollupComplianceResponse spbmApi.PbmPortType.PbmCheckRollupCompliance(spbmApi.PbmCheckRollupComplianceRequest request) {
            return base.Channel.PbmCheckRollupCompliance(request);
        }
        
        public spbmApi.PbmRollupComplianceResult[] PbmCheckRollupCompliance(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entity) {
            spbmApi.PbmCheckRollupComplianceRequest inValue = new spbmApi.PbmCheckRollupComplianceRequest();
            inValue._this = _this;
            inValue.entity = entity;
            spbmApi.PbmCheckRollupComplianceResponse retVal = ((spbmApi.PbmPortType)(this)).PbmCheckRollupCompliance(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmCheckRollupCompliance(spbmApi.PbmCheckRollupComplianceRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmCheckRollupCompliance(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmCheckRollupCompliance(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entity, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmCheckRollupComplianceRequest inValue = new spbmApi.PbmCheckRollupComplianceRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((spbmApi.PbmPortType)(this)).BeginPbmCheckRollupCompliance(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckRollupComplianceResponse spbmApi.PbmPortType.EndPbmCheckRollupCompliance(System.IAsyncResult result) {
            return base.Channel.EndPbmCheckRollupCompliance(result);
        }
        
        public spbmApi.PbmRollupComplianceResult[] EndPbmCheckRollupCompliance(System.IAsyncResult result) {
            spbmApi.PbmCheckRollupComplianceResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmCheckRollupCompliance(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchRollupComplianceResultResponse spbmApi.PbmPortType.PbmFetchRollupComplianceResult(spbmApi.PbmFetchRollupComplianceResultRequest request) {
            return base.Channel.PbmFetchRollupComplianceResult(request);
        }
        
        public spbmApi.PbmRollupComplianceResult[] PbmFetchRollupComplianceResult(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entity) {
            spbmApi.PbmFetchRollupComplianceResultRequest inValue = new spbmApi.PbmFetchRollupComplianceResultRequest();
            inValue._this = _this;
            inValue.entity = entity;
            spbmApi.PbmFetchRollupComplianceResultResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFetchRollupComplianceResult(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFetchRollupComplianceResult(spbmApi.PbmFetchRollupComplianceResultRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFetchRollupComplianceResult(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFetchRollupComplianceResult(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entity, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFetchRollupComplianceResultRequest inValue = new spbmApi.PbmFetchRollupComplianceResultRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFetchRollupComplianceResult(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchRollupComplianceResultResponse spbmApi.PbmPortType.EndPbmFetchRollupComplianceResult(System.IAsyncResult result) {
            return base.Channel.EndPbmFetchRollupComplianceResult(result);
        }
        
        public spbmApi.PbmRollupComplianceResult[] EndPbmFetchRollupComplianceResult(System.IAsyncResult result) {
            spbmApi.PbmFetchRollupComplianceResultResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFetchRollupComplianceResult(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryByRollupComplianceStatusResponse spbmApi.PbmPortType.PbmQueryByRollupComplianceStatus(spbmApi.PbmQueryByRollupComplianceStatusRequest request) {
            return base.Channel.PbmQueryByRollupComplianceStatus(request);
        }
        
        public spbmApi.PbmServerObjectRef[] PbmQueryByRollupComplianceStatus(spbmApi.ManagedObjectReference _this, string status) {
            spbmApi.PbmQueryByRollupComplianceStatusRequest inValue = new spbmApi.PbmQueryByRollupComplianceStatusRequest();
            inValue._this = _this;
            inValue.status = status;
            spbmApi.PbmQueryByRollupComplianceStatusResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryByRollupComplianceStatus(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryByRollupComplianceStatus(spbmApi.PbmQueryByRollupComplianceStatusRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryByRollupComplianceStatus(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryByRollupComplianceStatus(spbmApi.ManagedObjectReference _this, string status, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryByRollupComplianceStatusRequest inValue = new spbmApi.PbmQueryByRollupComplianceStatusRequest();
            inValue._this = _this;
            inValue.status = status;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryByRollupComplianceStatus(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryByRollupComplianceStatusResponse spbmApi.PbmPortType.EndPbmQueryByRollupComplianceStatus(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryByRollupComplianceStatus(result);
        }
        
        public spbmApi.PbmServerObjectRef[] EndPbmQueryByRollupComplianceStatus(System.IAsyncResult result) {
            spbmApi.PbmQueryByRollupComplianceStatusResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryByRollupComplianceStatus(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryMatchingHubResponse spbmApi.PbmPortType.PbmQueryMatchingHub(spbmApi.PbmQueryMatchingHubRequest request) {
            return base.Channel.PbmQueryMatchingHub(request);
        }
        
        public spbmApi.PbmPlacementHub[] PbmQueryMatchingHub(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmProfileId profile) {
            spbmApi.PbmQueryMatchingHubRequest inValue = new spbmApi.PbmQueryMatchingHubRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.profile = profile;
            spbmApi.PbmQueryMatchingHubResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryMatchingHub(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryMatchingHub(spbmApi.PbmQueryMatchingHubRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryMatchingHub(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryMatchingHub(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmProfileId profile, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryMatchingHubRequest inValue = new spbmApi.PbmQueryMatchingHubRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.profile = profile;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryMatchingHub(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryMatchingHubResponse spbmApi.PbmPortType.EndPbmQueryMatchingHub(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryMatchingHub(result);
        }
        
        public spbmApi.PbmPlacementHub[] EndPbmQueryMatchingHub(System.IAsyncResult result) {
            spbmApi.PbmQueryMatchingHubResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryMatchingHub(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryMatchingHubWithSpecResponse spbmApi.PbmPortType.PbmQueryMatchingHubWithSpec(spbmApi.PbmQueryMatchingHubWithSpecRequest request) {
            return base.Channel.PbmQueryMatchingHubWithSpec(request);
        }
        
        public spbmApi.PbmPlacementHub[] PbmQueryMatchingHubWithSpec(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmCapabilityProfileCreateSpec createSpec) {
            spbmApi.PbmQueryMatchingHubWithSpecRequest inValue = new spbmApi.PbmQueryMatchingHubWithSpecRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.createSpec = createSpec;
            spbmApi.PbmQueryMatchingHubWithSpecResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryMatchingHubWithSpec(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryMatchingHubWithSpec(spbmApi.PbmQueryMatchingHubWithSpecRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryMatchingHubWithSpec(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryMatchingHubWithSpec(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmCapabilityProfileCreateSpec createSpec, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryMatchingHubWithSpecRequest inValue = new spbmApi.PbmQueryMatchingHubWithSpecRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.createSpec = createSpec;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryMatchingHubWithSpec(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryMatchingHubWithSpecResponse spbmApi.PbmPortType.EndPbmQueryMatchingHubWithSpec(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryMatchingHubWithSpec(result);
        }
        
        public spbmApi.PbmPlacementHub[] EndPbmQueryMatchingHubWithSpec(System.IAsyncResult result) {
            spbmApi.PbmQueryMatchingHubWithSpecResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryMatchingHubWithSpec(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckCompatibilityResponse spbmApi.PbmPortType.PbmCheckCompatibility(spbmApi.PbmCheckCompatibilityRequest request) {
            return base.Channel.PbmCheckCompatibility(request);
        }
        
        public spbmApi.PbmPlacementCompatibilityResult[] PbmCheckCompatibility(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmProfileId profile) {
            spbmApi.PbmCheckCompatibilityRequest inValue = new spbmApi.PbmCheckCompatibilityRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.profile = profile;
            spbmApi.PbmCheckCompatibilityResponse retVal = ((spbmApi.PbmPortType)(this)).PbmCheckCompatibility(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmCheckCompatibility(spbmApi.PbmCheckCompatibilityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmCheckCompatibility(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmCheckCompatibility(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmProfileId profile, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmCheckCompatibilityRequest inValue = new spbmApi.PbmCheckCompatibilityRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.profile = profile;
            return ((spbmApi.PbmPortType)(this)).BeginPbmCheckCompatibility(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckCompatibilityResponse spbmApi.PbmPortType.EndPbmCheckCompatibility(System.IAsyncResult result) {
            return base.Channel.EndPbmCheckCompatibility(result);
        }
        
        public spbmApi.PbmPlacementCompatibilityResult[] EndPbmCheckCompatibility(System.IAsyncResult result) {
            spbmApi.PbmCheckCompatibilityResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmCheckCompatibility(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckCompatibilityWithSpecResponse spbmApi.PbmPortType.PbmCheckCompatibilityWithSpec(spbmApi.PbmCheckCompatibilityWithSpecRequest request) {
            return base.Channel.PbmCheckCompatibilityWithSpec(request);
        }
        
        public spbmApi.PbmPlacementCompatibilityResult[] PbmCheckCompatibilityWithSpec(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmCapabilityProfileCreateSpec profileSpec) {
            spbmApi.PbmCheckCompatibilityWithSpecRequest inValue = new spbmApi.PbmCheckCompatibilityWithSpecRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.profileSpec = profileSpec;
            spbmApi.PbmCheckCompatibilityWithSpecResponse retVal = ((spbmApi.PbmPortType)(this)).PbmCheckCompatibilityWithSpec(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmCheckCompatibilityWithSpec(spbmApi.PbmCheckCompatibilityWithSpecRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmCheckCompatibilityWithSpec(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmCheckCompatibilityWithSpec(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmCapabilityProfileCreateSpec profileSpec, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmCheckCompatibilityWithSpecRequest inValue = new spbmApi.PbmCheckCompatibilityWithSpecRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.profileSpec = profileSpec;
            return ((spbmApi.PbmPortType)(this)).BeginPbmCheckCompatibilityWithSpec(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckCompatibilityWithSpecResponse spbmApi.PbmPortType.EndPbmCheckCompatibilityWithSpec(System.IAsyncResult result) {
            return base.Channel.EndPbmCheckCompatibilityWithSpec(result);
        }
        
        public spbmApi.PbmPlacementCompatibilityResult[] EndPbmCheckCompatibilityWithSpec(System.IAsyncResult result) {
            spbmApi.PbmCheckCompatibilityWithSpecResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmCheckCompatibilityWithSpec(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckRequirementsResponse spbmApi.PbmPortType.PbmCheckRequirements(spbmApi.PbmCheckRequirementsRequest request) {
            return base.Channel.PbmCheckRequirements(request);
        }
        
        public spbmApi.PbmPlacementCompatibilityResult[] PbmCheckRequirements(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmServerObjectRef placementSubjectRef, spbmApi.PbmPlacementRequirement[] placementSubjectRequirement) {
            spbmApi.PbmCheckRequirementsRequest inValue = new spbmApi.PbmCheckRequirementsRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.placementSubjectRef = placementSubjectRef;
            inValue.placementSubjectRequirement = placementSubjectRequirement;
            spbmApi.PbmCheckRequirementsResponse retVal = ((spbmApi.PbmPortType)(this)).PbmCheckRequirements(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmCheckRequirements(spbmApi.PbmCheckRequirementsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmCheckRequirements(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmCheckRequirements(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] hubsToSearch, spbmApi.PbmServerObjectRef placementSubjectRef, spbmApi.PbmPlacementRequirement[] placementSubjectRequirement, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmCheckRequirementsRequest inValue = new spbmApi.PbmCheckRequirementsRequest();
            inValue._this = _this;
            inValue.hubsToSearch = hubsToSearch;
            inValue.placementSubjectRef = placementSubjectRef;
            inValue.placementSubjectRequirement = placementSubjectRequirement;
            return ((spbmApi.PbmPortType)(this)).BeginPbmCheckRequirements(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmCheckRequirementsResponse spbmApi.PbmPortType.EndPbmCheckRequirements(System.IAsyncResult result) {
            return base.Channel.EndPbmCheckRequirements(result);
        }
        
        public spbmApi.PbmPlacementCompatibilityResult[] EndPbmCheckRequirements(System.IAsyncResult result) {
            spbmApi.PbmCheckRequirementsResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmCheckRequirements(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchResourceTypeResponse spbmApi.PbmPortType.PbmFetchResourceType(spbmApi.PbmFetchResourceTypeRequest request) {
            return base.Channel.PbmFetchResourceType(request);
        }
        
        public spbmApi.PbmProfileResourceType[] PbmFetchResourceType(spbmApi.ManagedObjectReference _this) {
            spbmApi.PbmFetchResourceTypeRequest inValue = new spbmApi.PbmFetchResourceTypeRequest();
            inValue._this = _this;
            spbmApi.PbmFetchResourceTypeResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFetchResourceType(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFetchResourceType(spbmApi.PbmFetchResourceTypeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFetchResourceType(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFetchResourceType(spbmApi.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFetchResourceTypeRequest inValue = new spbmApi.PbmFetchResourceTypeRequest();
            inValue._this = _this;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFetchResourceType(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchResourceTypeResponse spbmApi.PbmPortType.EndPbmFetchResourceType(System.IAsyncResult result) {
            return base.Channel.EndPbmFetchResourceType(result);
        }
        
        public spbmApi.PbmProfileResourceType[] EndPbmFetchResourceType(System.IAsyncResult result) {
            spbmApi.PbmFetchResourceTypeResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFetchResourceType(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchVendorInfoResponse spbmApi.PbmPortType.PbmFetchVendorInfo(spbmApi.PbmFetchVendorInfoRequest request) {
            return base.Channel.PbmFetchVendorInfo(request);
        }
        
        public spbmApi.PbmCapabilityVendorResourceTypeInfo[] PbmFetchVendorInfo(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileResourceType resourceType) {
            spbmApi.PbmFetchVendorInfoRequest inValue = new spbmApi.PbmFetchVendorInfoRequest();
            inValue._this = _this;
            inValue.resourceType = resourceType;
            spbmApi.PbmFetchVendorInfoResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFetchVendorInfo(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFetchVendorInfo(spbmApi.PbmFetchVendorInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFetchVendorInfo(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFetchVendorInfo(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileResourceType resourceType, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFetchVendorInfoRequest inValue = new spbmApi.PbmFetchVendorInfoRequest();
            inValue._this = _this;
            inValue.resourceType = resourceType;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFetchVendorInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchVendorInfoResponse spbmApi.PbmPortType.EndPbmFetchVendorInfo(System.IAsyncResult result) {
            return base.Channel.EndPbmFetchVendorInfo(result);
        }
        
        public spbmApi.PbmCapabilityVendorResourceTypeInfo[] EndPbmFetchVendorInfo(System.IAsyncResult result) {
            spbmApi.PbmFetchVendorInfoResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFetchVendorInfo(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchCapabilityMetadataResponse spbmApi.PbmPortType.PbmFetchCapabilityMetadata(spbmApi.PbmFetchCapabilityMetadataRequest request) {
            return base.Channel.PbmFetchCapabilityMetadata(request);
        }
        
        public spbmApi.PbmCapabilityMetadataPerCategory[] PbmFetchCapabilityMetadata(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileResourceType resourceType, string vendorUuid) {
            spbmApi.PbmFetchCapabilityMetadataRequest inValue = new spbmApi.PbmFetchCapabilityMetadataRequest();
            inValue._this = _this;
            inValue.resourceType = resourceType;
            inValue.vendorUuid = vendorUuid;
            spbmApi.PbmFetchCapabilityMetadataResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFetchCapabilityMetadata(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFetchCapabilityMetadata(spbmApi.PbmFetchCapabilityMetadataRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFetchCapabilityMetadata(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFetchCapabilityMetadata(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileResourceType resourceType, string vendorUuid, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFetchCapabilityMetadataRequest inValue = new spbmApi.PbmFetchCapabilityMetadataRequest();
            inValue._this = _this;
            inValue.resourceType = resourceType;
            inValue.vendorUuid = vendorUuid;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFetchCapabilityMetadata(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchCapabilityMetadataResponse spbmApi.PbmPortType.EndPbmFetchCapabilityMetadata(System.IAsyncResult result) {
            return base.Channel.EndPbmFetchCapabilityMetadata(result);
        }
        
        public spbmApi.PbmCapabilityMetadataPerCategory[] EndPbmFetchCapabilityMetadata(System.IAsyncResult result) {
            spbmApi.PbmFetchCapabilityMetadataResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFetchCapabilityMetadata(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchCapabilitySchemaResponse spbmApi.PbmPortType.PbmFetchCapabilitySchema(spbmApi.PbmFetchCapabilitySchemaRequest request) {
            return base.Channel.PbmFetchCapabilitySchema(request);
        }
        
        public spbmApi.PbmCapabilitySchema[] PbmFetchCapabilitySchema(spbmApi.ManagedObjectReference _this, string vendorUuid, string[] lineOfService) {
            spbmApi.PbmFetchCapabilitySchemaRequest inValue = new spbmApi.PbmFetchCapabilitySchemaRequest();
            inValue._this = _this;
            inValue.vendorUuid = vendorUuid;
            inValue.lineOfService = lineOfService;
            spbmApi.PbmFetchCapabilitySchemaResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFetchCapabilitySchema(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFetchCapabilitySchema(spbmApi.PbmFetchCapabilitySchemaRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFetchCapabilitySchema(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFetchCapabilitySchema(spbmApi.ManagedObjectReference _this, string vendorUuid, string[] lineOfService, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFetchCapabilitySchemaRequest inValue = new spbmApi.PbmFetchCapabilitySchemaRequest();
            inValue._this = _this;
            inValue.vendorUuid = vendorUuid;
            inValue.lineOfService = lineOfService;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFetchCapabilitySchema(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFetchCapabilitySchemaResponse spbmApi.PbmPortType.EndPbmFetchCapabilitySchema(System.IAsyncResult result) {
            return base.Channel.EndPbmFetchCapabilitySchema(result);
        }
        
        public spbmApi.PbmCapabilitySchema[] EndPbmFetchCapabilitySchema(System.IAsyncResult result) {
            spbmApi.PbmFetchCapabilitySchemaResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFetchCapabilitySchema(result);
            return retVal.returnval;
        }
        
        public spbmApi.PbmProfileId PbmCreate(spbmApi.ManagedObjectReference _this, spbmApi.PbmCapabilityProfileCreateSpec createSpec) {
            return base.Channel.PbmCreate(_this, createSpec);
        }
        
        public System.IAsyncResult BeginPbmCreate(spbmApi.ManagedObjectReference _this, spbmApi.PbmCapabilityProfileCreateSpec createSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmCreate(_this, createSpec, callback, asyncState);
        }
        
        public spbmApi.PbmProfileId EndPbmCreate(System.IAsyncResult result) {
            return base.Channel.EndPbmCreate(result);
        }
        
        public void PbmUpdate(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profileId, spbmApi.PbmCapabilityProfileUpdateSpec updateSpec) {
            base.Channel.PbmUpdate(_this, profileId, updateSpec);
        }
        
        public System.IAsyncResult BeginPbmUpdate(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profileId, spbmApi.PbmCapabilityProfileUpdateSpec updateSpec, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmUpdate(_this, profileId, updateSpec, callback, asyncState);
        }
        
        public void EndPbmUpdate(System.IAsyncResult result) {
            base.Channel.EndPbmUpdate(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmDeleteResponse spbmApi.PbmPortType.PbmDelete(spbmApi.PbmDeleteRequest request) {
            return base.Channel.PbmDelete(request);
        }
        
        public spbmApi.PbmProfileOperationOutcome[] PbmDelete(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId[] profileId) {
            spbmApi.PbmDeleteRequest inValue = new spbmApi.PbmDeleteRequest();
            inValue._this = _this;
            inValue.profileId = profileId;
            spbmApi.PbmDeleteResponse retVal = ((spbmApi.PbmPortType)(this)).PbmDelete(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmDelete(spbmApi.PbmDeleteRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmDelete(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmDelete(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId[] profileId, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmDeleteRequest inValue = new spbmApi.PbmDeleteRequest();
            inValue._this = _this;
            inValue.profileId = profileId;
            return ((spbmApi.PbmPortType)(this)).BeginPbmDelete(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmDeleteResponse spbmApi.PbmPortType.EndPbmDelete(System.IAsyncResult result) {
            return base.Channel.EndPbmDelete(result);
        }
        
        public spbmApi.PbmProfileOperationOutcome[] EndPbmDelete(System.IAsyncResult result) {
            spbmApi.PbmDeleteResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmDelete(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryProfileResponse spbmApi.PbmPortType.PbmQueryProfile(spbmApi.PbmQueryProfileRequest request) {
            return base.Channel.PbmQueryProfile(request);
        }
        
        public spbmApi.PbmProfileId[] PbmQueryProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileResourceType resourceType, string profileCategory) {
            spbmApi.PbmQueryProfileRequest inValue = new spbmApi.PbmQueryProfileRequest();
            inValue._this = _this;
            inValue.resourceType = resourceType;
            inValue.profileCategory = profileCategory;
            spbmApi.PbmQueryProfileResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryProfile(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryProfile(spbmApi.PbmQueryProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryProfile(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileResourceType resourceType, string profileCategory, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryProfileRequest inValue = new spbmApi.PbmQueryProfileRequest();
            inValue._this = _this;
            inValue.resourceType = resourceType;
            inValue.profileCategory = profileCategory;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryProfile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryProfileResponse spbmApi.PbmPortType.EndPbmQueryProfile(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryProfile(result);
        }
        
        public spbmApi.PbmProfileId[] EndPbmQueryProfile(System.IAsyncResult result) {
            spbmApi.PbmQueryProfileResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryProfile(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmRetrieveContentResponse spbmApi.PbmPortType.PbmRetrieveContent(spbmApi.PbmRetrieveContentRequest request) {
            return base.Channel.PbmRetrieveContent(request);
        }
        
        public spbmApi.PbmProfile[] PbmRetrieveContent(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId[] profileIds) {
            spbmApi.PbmRetrieveContentRequest inValue = new spbmApi.PbmRetrieveContentRequest();
            inValue._this = _this;
            inValue.profileIds = profileIds;
            spbmApi.PbmRetrieveContentResponse retVal = ((spbmApi.PbmPortType)(this)).PbmRetrieveContent(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmRetrieveContent(spbmApi.PbmRetrieveContentRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmRetrieveContent(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmRetrieveContent(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId[] profileIds, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmRetrieveContentRequest inValue = new spbmApi.PbmRetrieveContentRequest();
            inValue._this = _this;
            inValue.profileIds = profileIds;
            return ((spbmApi.PbmPortType)(this)).BeginPbmRetrieveContent(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmRetrieveContentResponse spbmApi.PbmPortType.EndPbmRetrieveContent(System.IAsyncResult result) {
            return base.Channel.EndPbmRetrieveContent(result);
        }
        
        public spbmApi.PbmProfile[] EndPbmRetrieveContent(System.IAsyncResult result) {
            spbmApi.PbmRetrieveContentResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmRetrieveContent(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedProfilesResponse spbmApi.PbmPortType.PbmQueryAssociatedProfiles(spbmApi.PbmQueryAssociatedProfilesRequest request) {
            return base.Channel.PbmQueryAssociatedProfiles(request);
        }
        
        public spbmApi.PbmQueryProfileResult[] PbmQueryAssociatedProfiles(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities) {
            spbmApi.PbmQueryAssociatedProfilesRequest inValue = new spbmApi.PbmQueryAssociatedProfilesRequest();
            inValue._this = _this;
            inValue.entities = entities;
            spbmApi.PbmQueryAssociatedProfilesResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryAssociatedProfiles(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryAssociatedProfiles(spbmApi.PbmQueryAssociatedProfilesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryAssociatedProfiles(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryAssociatedProfiles(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryAssociatedProfilesRequest inValue = new spbmApi.PbmQueryAssociatedProfilesRequest();
            inValue._this = _this;
            inValue.entities = entities;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryAssociatedProfiles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedProfilesResponse spbmApi.PbmPortType.EndPbmQueryAssociatedProfiles(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryAssociatedProfiles(result);
        }
        
        public spbmApi.PbmQueryProfileResult[] EndPbmQueryAssociatedProfiles(System.IAsyncResult result) {
            spbmApi.PbmQueryAssociatedProfilesResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryAssociatedProfiles(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedProfileResponse spbmApi.PbmPortType.PbmQueryAssociatedProfile(spbmApi.PbmQueryAssociatedProfileRequest request) {
            return base.Channel.PbmQueryAssociatedProfile(request);
        }
        
        public spbmApi.PbmProfileId[] PbmQueryAssociatedProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef entity) {
            spbmApi.PbmQueryAssociatedProfileRequest inValue = new spbmApi.PbmQueryAssociatedProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            spbmApi.PbmQueryAssociatedProfileResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryAssociatedProfile(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryAssociatedProfile(spbmApi.PbmQueryAssociatedProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryAssociatedProfile(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryAssociatedProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef entity, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryAssociatedProfileRequest inValue = new spbmApi.PbmQueryAssociatedProfileRequest();
            inValue._this = _this;
            inValue.entity = entity;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryAssociatedProfile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedProfileResponse spbmApi.PbmPortType.EndPbmQueryAssociatedProfile(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryAssociatedProfile(result);
        }
        
        public spbmApi.PbmProfileId[] EndPbmQueryAssociatedProfile(System.IAsyncResult result) {
            spbmApi.PbmQueryAssociatedProfileResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryAssociatedProfile(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedEntityResponse spbmApi.PbmPortType.PbmQueryAssociatedEntity(spbmApi.PbmQueryAssociatedEntityRequest request) {
            return base.Channel.PbmQueryAssociatedEntity(request);
        }
        
        public spbmApi.PbmServerObjectRef[] PbmQueryAssociatedEntity(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profile, string entityType) {
            spbmApi.PbmQueryAssociatedEntityRequest inValue = new spbmApi.PbmQueryAssociatedEntityRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entityType = entityType;
            spbmApi.PbmQueryAssociatedEntityResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryAssociatedEntity(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryAssociatedEntity(spbmApi.PbmQueryAssociatedEntityRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryAssociatedEntity(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryAssociatedEntity(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profile, string entityType, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryAssociatedEntityRequest inValue = new spbmApi.PbmQueryAssociatedEntityRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.entityType = entityType;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryAssociatedEntity(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedEntityResponse spbmApi.PbmPortType.EndPbmQueryAssociatedEntity(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryAssociatedEntity(result);
        }
        
        public spbmApi.PbmServerObjectRef[] EndPbmQueryAssociatedEntity(System.IAsyncResult result) {
            spbmApi.PbmQueryAssociatedEntityResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryAssociatedEntity(result);
            return retVal.returnval;
        }
        
        public spbmApi.PbmProfileId PbmQueryDefaultRequirementProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub hub) {
            return base.Channel.PbmQueryDefaultRequirementProfile(_this, hub);
        }
        
        public System.IAsyncResult BeginPbmQueryDefaultRequirementProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub hub, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryDefaultRequirementProfile(_this, hub, callback, asyncState);
        }
        
        public spbmApi.PbmProfileId EndPbmQueryDefaultRequirementProfile(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryDefaultRequirementProfile(result);
        }
        
        public void PbmResetDefaultRequirementProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profile) {
            base.Channel.PbmResetDefaultRequirementProfile(_this, profile);
        }
        
        public System.IAsyncResult BeginPbmResetDefaultRequirementProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmResetDefaultRequirementProfile(_this, profile, callback, asyncState);
        }
        
        public void EndPbmResetDefaultRequirementProfile(System.IAsyncResult result) {
            base.Channel.EndPbmResetDefaultRequirementProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmAssignDefaultRequirementProfileResponse spbmApi.PbmPortType.PbmAssignDefaultRequirementProfile(spbmApi.PbmAssignDefaultRequirementProfileRequest request) {
            return base.Channel.PbmAssignDefaultRequirementProfile(request);
        }
        
        public void PbmAssignDefaultRequirementProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profile, spbmApi.PbmPlacementHub[] datastores) {
            spbmApi.PbmAssignDefaultRequirementProfileRequest inValue = new spbmApi.PbmAssignDefaultRequirementProfileRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.datastores = datastores;
            spbmApi.PbmAssignDefaultRequirementProfileResponse retVal = ((spbmApi.PbmPortType)(this)).PbmAssignDefaultRequirementProfile(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmAssignDefaultRequirementProfile(spbmApi.PbmAssignDefaultRequirementProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmAssignDefaultRequirementProfile(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmAssignDefaultRequirementProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId profile, spbmApi.PbmPlacementHub[] datastores, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmAssignDefaultRequirementProfileRequest inValue = new spbmApi.PbmAssignDefaultRequirementProfileRequest();
            inValue._this = _this;
            inValue.profile = profile;
            inValue.datastores = datastores;
            return ((spbmApi.PbmPortType)(this)).BeginPbmAssignDefaultRequirementProfile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmAssignDefaultRequirementProfileResponse spbmApi.PbmPortType.EndPbmAssignDefaultRequirementProfile(System.IAsyncResult result) {
            return base.Channel.EndPbmAssignDefaultRequirementProfile(result);
        }
        
        public void EndPbmAssignDefaultRequirementProfile(System.IAsyncResult result) {
            spbmApi.PbmAssignDefaultRequirementProfileResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmAssignDefaultRequirementProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFindApplicableDefaultProfileResponse spbmApi.PbmPortType.PbmFindApplicableDefaultProfile(spbmApi.PbmFindApplicableDefaultProfileRequest request) {
            return base.Channel.PbmFindApplicableDefaultProfile(request);
        }
        
        public spbmApi.PbmProfile[] PbmFindApplicableDefaultProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] datastores) {
            spbmApi.PbmFindApplicableDefaultProfileRequest inValue = new spbmApi.PbmFindApplicableDefaultProfileRequest();
            inValue._this = _this;
            inValue.datastores = datastores;
            spbmApi.PbmFindApplicableDefaultProfileResponse retVal = ((spbmApi.PbmPortType)(this)).PbmFindApplicableDefaultProfile(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmFindApplicableDefaultProfile(spbmApi.PbmFindApplicableDefaultProfileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmFindApplicableDefaultProfile(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmFindApplicableDefaultProfile(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] datastores, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmFindApplicableDefaultProfileRequest inValue = new spbmApi.PbmFindApplicableDefaultProfileRequest();
            inValue._this = _this;
            inValue.datastores = datastores;
            return ((spbmApi.PbmPortType)(this)).BeginPbmFindApplicableDefaultProfile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmFindApplicableDefaultProfileResponse spbmApi.PbmPortType.EndPbmFindApplicableDefaultProfile(System.IAsyncResult result) {
            return base.Channel.EndPbmFindApplicableDefaultProfile(result);
        }
        
        public spbmApi.PbmProfile[] EndPbmFindApplicableDefaultProfile(System.IAsyncResult result) {
            spbmApi.PbmFindApplicableDefaultProfileResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmFindApplicableDefaultProfile(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryDefaultRequirementProfilesResponse spbmApi.PbmPortType.PbmQueryDefaultRequirementProfiles(spbmApi.PbmQueryDefaultRequirementProfilesRequest request) {
            return base.Channel.PbmQueryDefaultRequirementProfiles(request);
        }
        
        public spbmApi.PbmDefaultProfileInfo[] PbmQueryDefaultRequirementProfiles(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] datastores) {
            spbmApi.PbmQueryDefaultRequirementProfilesRequest inValue = new spbmApi.PbmQueryDefaultRequirementProfilesRequest();
            inValue._this = _this;
            inValue.datastores = datastores;
            spbmApi.PbmQueryDefaultRequirementProfilesResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryDefaultRequirementProfiles(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryDefaultRequirementProfiles(spbmApi.PbmQueryDefaultRequirementProfilesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryDefaultRequirementProfiles(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryDefaultRequirementProfiles(spbmApi.ManagedObjectReference _this, spbmApi.PbmPlacementHub[] datastores, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryDefaultRequirementProfilesRequest inValue = new spbmApi.PbmQueryDefaultRequirementProfilesRequest();
            inValue._this = _this;
            inValue.datastores = datastores;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryDefaultRequirementProfiles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryDefaultRequirementProfilesResponse spbmApi.PbmPortType.EndPbmQueryDefaultRequirementProfiles(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryDefaultRequirementProfiles(result);
        }
        
        public spbmApi.PbmDefaultProfileInfo[] EndPbmQueryDefaultRequirementProfiles(System.IAsyncResult result) {
            spbmApi.PbmQueryDefaultRequirementProfilesResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryDefaultRequirementProfiles(result);
            return retVal.returnval;
        }
        
        public void PbmResetVSanDefaultProfile(spbmApi.ManagedObjectReference _this) {
            base.Channel.PbmResetVSanDefaultProfile(_this);
        }
        
        public System.IAsyncResult BeginPbmResetVSanDefaultProfile(spbmApi.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmResetVSanDefaultProfile(_this, callback, asyncState);
        }
        
        public void EndPbmResetVSanDefaultProfile(System.IAsyncResult result) {
            base.Channel.EndPbmResetVSanDefaultProfile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQuerySpaceStatsForStorageContainerResponse spbmApi.PbmPortType.PbmQuerySpaceStatsForStorageContainer(spbmApi.PbmQuerySpaceStatsForStorageContainerRequest request) {
            return base.Channel.PbmQuerySpaceStatsForStorageContainer(request);
        }
        
        public spbmApi.PbmDatastoreSpaceStatistics[] PbmQuerySpaceStatsForStorageContainer(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef datastore, spbmApi.PbmProfileId[] capabilityProfileId) {
            spbmApi.PbmQuerySpaceStatsForStorageContainerRequest inValue = new spbmApi.PbmQuerySpaceStatsForStorageContainerRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            inValue.capabilityProfileId = capabilityProfileId;
            spbmApi.PbmQuerySpaceStatsForStorageContainerResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQuerySpaceStatsForStorageContainer(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQuerySpaceStatsForStorageContainer(spbmApi.PbmQuerySpaceStatsForStorageContainerRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQuerySpaceStatsForStorageContainer(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQuerySpaceStatsForStorageContainer(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef datastore, spbmApi.PbmProfileId[] capabilityProfileId, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQuerySpaceStatsForStorageContainerRequest inValue = new spbmApi.PbmQuerySpaceStatsForStorageContainerRequest();
            inValue._this = _this;
            inValue.datastore = datastore;
            inValue.capabilityProfileId = capabilityProfileId;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQuerySpaceStatsForStorageContainer(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQuerySpaceStatsForStorageContainerResponse spbmApi.PbmPortType.EndPbmQuerySpaceStatsForStorageContainer(System.IAsyncResult result) {
            return base.Channel.EndPbmQuerySpaceStatsForStorageContainer(result);
        }
        
        public spbmApi.PbmDatastoreSpaceStatistics[] EndPbmQuerySpaceStatsForStorageContainer(System.IAsyncResult result) {
            spbmApi.PbmQuerySpaceStatsForStorageContainerResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQuerySpaceStatsForStorageContainer(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedEntitiesResponse spbmApi.PbmPortType.PbmQueryAssociatedEntities(spbmApi.PbmQueryAssociatedEntitiesRequest request) {
            return base.Channel.PbmQueryAssociatedEntities(request);
        }
        
        public spbmApi.PbmQueryProfileResult[] PbmQueryAssociatedEntities(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId[] profiles) {
            spbmApi.PbmQueryAssociatedEntitiesRequest inValue = new spbmApi.PbmQueryAssociatedEntitiesRequest();
            inValue._this = _this;
            inValue.profiles = profiles;
            spbmApi.PbmQueryAssociatedEntitiesResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryAssociatedEntities(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryAssociatedEntities(spbmApi.PbmQueryAssociatedEntitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryAssociatedEntities(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryAssociatedEntities(spbmApi.ManagedObjectReference _this, spbmApi.PbmProfileId[] profiles, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryAssociatedEntitiesRequest inValue = new spbmApi.PbmQueryAssociatedEntitiesRequest();
            inValue._this = _this;
            inValue.profiles = profiles;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryAssociatedEntities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryAssociatedEntitiesResponse spbmApi.PbmPortType.EndPbmQueryAssociatedEntities(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryAssociatedEntities(result);
        }
        
        public spbmApi.PbmQueryProfileResult[] EndPbmQueryAssociatedEntities(System.IAsyncResult result) {
            spbmApi.PbmQueryAssociatedEntitiesResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryAssociatedEntities(result);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryReplicationGroupsResponse spbmApi.PbmPortType.PbmQueryReplicationGroups(spbmApi.PbmQueryReplicationGroupsRequest request) {
            return base.Channel.PbmQueryReplicationGroups(request);
        }
        
        public spbmApi.PbmQueryReplicationGroupResult[] PbmQueryReplicationGroups(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities) {
            spbmApi.PbmQueryReplicationGroupsRequest inValue = new spbmApi.PbmQueryReplicationGroupsRequest();
            inValue._this = _this;
            inValue.entities = entities;
            spbmApi.PbmQueryReplicationGroupsResponse retVal = ((spbmApi.PbmPortType)(this)).PbmQueryReplicationGroups(inValue);
            return retVal.returnval;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult spbmApi.PbmPortType.BeginPbmQueryReplicationGroups(spbmApi.PbmQueryReplicationGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPbmQueryReplicationGroups(request, callback, asyncState);
        }
        
        public System.IAsyncResult BeginPbmQueryReplicationGroups(spbmApi.ManagedObjectReference _this, spbmApi.PbmServerObjectRef[] entities, System.AsyncCallback callback, object asyncState) {
            spbmApi.PbmQueryReplicationGroupsRequest inValue = new spbmApi.PbmQueryReplicationGroupsRequest();
            inValue._this = _this;
            inValue.entities = entities;
            return ((spbmApi.PbmPortType)(this)).BeginPbmQueryReplicationGroups(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        spbmApi.PbmQueryReplicationGroupsResponse spbmApi.PbmPortType.EndPbmQueryReplicationGroups(System.IAsyncResult result) {
            return base.Channel.EndPbmQueryReplicationGroups(result);
        }
        
        public spbmApi.PbmQueryReplicationGroupResult[] EndPbmQueryReplicationGroups(System.IAsyncResult result) {
            spbmApi.PbmQueryReplicationGroupsResponse retVal = ((spbmApi.PbmPortType)(this)).EndPbmQueryReplicationGroups(result);
            return retVal.returnval;
        }
    }
}
