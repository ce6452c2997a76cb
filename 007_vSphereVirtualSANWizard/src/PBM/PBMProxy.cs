/*
 * Wraps a SOAP client for the storage policy service so the wizard can look up or create a sample
 * storage policy and read capability metadata. Either constructor fetches the service content
 * once. Its profileManager reference is the target of every later query, create and metadata call.
 * PbmCreatePolicy builds a create spec from fixed capability ids and values. It asks FindProfiles
 * for an existing profile with the same name and creates one only if none is found, and the
 * returned flag reports which happened. Calls made inside the two public methods carry the
 * caller's session id as a vcSessionCookie SOAP header.
 */
using EvveVex.SmartDeployment.Engine.Common;
using spbmApi;
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace vSphereVirtualSANWizard.PBM
{
    public class PBMProxy 
    {
        /// <summary>
        /// Shared by all calls. The URL constructor creates and opens it; the other constructor
        /// takes it as given and does not open it.
        /// </summary>
        private readonly PbmPortTypeClient _client;
        /// <summary>
        /// Service content fetched once at construction. Its profileManager is the object that
        /// every query, create and metadata call targets.
        /// </summary>
        private PbmServiceInstanceContent _content;
        /// <summary>
        /// Sent as the vcSessionCookie header value on the calls made in PbmCreatePolicy and
        /// PbmFetchCapabilityMetadata.
        /// </summary>
        private readonly string _sessionId;

        /// <summary>
        /// Namespace shared by both capability instances that PbmCreatePolicy puts into the
        /// sub-profile.
        /// </summary>
        const string CAPABILITY_SCHEMA_NAMESPACE = "EvveVex.SANsymphonyV2";

        /// <summary>
        /// Capability id whose value chooses between the single and mirrored disk type in the
        /// create spec.
        /// </summary>
        const string CAPABILITY_SCHEMA_DISKTYPE_ID = "D3A5D7139AE443ED8CE847AC12B315E3";
        const string CAPABILITY_SCHEMA_DISKTYPE_SINGLE = "Single";
        const string CAPABILITY_SCHEMA_DISKTYPE_MIRRORED = "Mirrored";

        const string CAPABILITY_SCHEMA_STORAGEPROFILE_ID = "3051291866F74B19B6464540B7B2F293";
        const string CAPABILITY_SCHEMA_STORAGEPROFILE_NORMAL = "Normal";

        /// <summary>
        /// These names select the policy in FindProfiles, compared ignoring case, and also name a
        /// newly created policy. Changing them makes policies created under the old names invisible
        /// to the lookup.
        /// </summary>
        const string POLICY_SINGLE_NAME = "EvveVex SANsymphony Policy (Sample)";
        const string POLICY_MIRRORED_NAME = "EvveVex HA SANsymphony Policy (Sample)";
        const string POLICY_DESCRIPTION = "EvveVex Sample Storage Policy";

        /// <summary>
        /// Builds an HTTPS binding with cookies allowed, the largest response size an int allows
        /// and a five-minute send timeout. It then opens the client and fetches the service
        /// content, so failing to reach the endpoint surfaces from this constructor.
        /// </summary>
        public PBMProxy(string url, string sessionId)
        {
            _sessionId = sessionId;

            var pbmESAddr = new EndpointAddress(url);
            BasicHttpsBinding httpsBinding = new BasicHttpsBinding()
            {
                AllowCookies = true,
                MaxReceivedMessageSize = int.MaxValue,
                SendTimeout = System.TimeSpan.FromMinutes(5)
            };
            _client = new PbmPortTypeClient(httpsBinding, pbmESAddr);
            System.Diagnostics.Trace.TraceInformation("PBM Open...");
            _client.Open();
            System.Diagnostics.Trace.TraceInformation("PBM Open...Done");
            _content = this.PBMRetrieveServiceContent();
        }

        /// <summary>
        /// Chooses the disk-type value and the policy name in PbmCreatePolicy. PT_SINGLE maps to
        /// the single values and any other value maps to the mirrored ones.
        /// </summary>
        public enum POLICYTYPE {
            PT_SINGLE = 0,
            PT_MIRRORED = 1
        }

        public PBMProxy(PbmPortTypeClient pbmPortTypeClient, string sessionId)
        {
            _client = pbmPortTypeClient;
            _sessionId = sessionId;
            _content = PBMRetrieveServiceContent();
        }

        /// <summary>
        /// Asks for the content of the fixed service-instance reference. It is called only from the
        /// constructors, outside any OperationContextScope, so no session header is added to this
        /// request.
        /// </summary>
        private PbmServiceInstanceContent PBMRetrieveServiceContent()
        {
            System.Diagnostics.Trace.TraceInformation("PBMRetrieveServiceContent");
            var serviceInstance = new ManagedObjectReference
            {
                type = "PbmServiceInstance",
                Value = "ServiceInstance"
            };
            var pbmServiceInstanceContent = this._client.PbmRetrieveServiceContent(serviceInstance);
            System.Diagnostics.Trace.TraceInformation("PBMRetrieveServiceContent Done");
            return pbmServiceInstanceContent;
        }

        /// <summary>
        /// Builds one capability with a single constraint holding a single property. The property
        /// reuses the capability id as its own id, so each capability carries exactly one id/value
        /// pair.
        /// </summary>
        private PbmCapabilityInstance PBMGetCapInstance(string @namespace, string id, string value)
        {
            PbmCapabilityInstance capInstance = new PbmCapabilityInstance();
            capInstance.id = new PbmCapabilityMetadataUniqueId()
            {
                id = id,
                @namespace = @namespace
            };
            capInstance.constraint =
                    new PbmCapabilityConstraintInstance[] {
                        new PbmCapabilityConstraintInstance() {
                            propertyInstance = new PbmCapabilityPropertyInstance[] {
                                new PbmCapabilityPropertyInstance() {
                                    id = id,
                                    value = value
                                }
                            }
                        }
                    };
                
            return capInstance;
        }

        /// <summary>
        /// Returns a fresh STORAGE resource type on each call. It is used both for the create spec
        /// and for the metadata query.
        /// </summary>
        private PbmProfileResourceType GetResourceTypeStorage()
        {
            PbmProfileResourceType resourceType =
                    new PbmProfileResourceType()
                    {
                        resourceType = "STORAGE"
                    };
            return resourceType;
        }

        /// <summary>
        /// Tries up to five times. Each attempt queries all profile ids for the spec's resource
        /// type and category, retrieves their contents and keeps those whose name matches the spec
        /// name. Any exception is logged, then the method waits 15 seconds and retries. Five
        /// failures therefore take about 75 seconds and return an empty array, which the caller
        /// treats as not found.
        /// </summary>
        private PbmProfile[] FindProfiles(PbmCapabilityProfileCreateSpec specs)
        {
            int retry = 1;

            while (retry <= 5)
            {
                try
                {
                    Log.LogInfo($"FindProfiles() _client.PbmQueryProfile call: [{retry}] {specs.name}");
                    PbmProfileId[] profileIds = this._client.PbmQueryProfile(
                            _content.profileManager, specs.resourceType, specs.category);

                    // The comparison is ordinal ignoring case, so a name that differs only in
                    // letter case counts as a match.
                    var profiles = _client.PbmRetrieveContent(_content.profileManager, profileIds).Where(p => p.name.Equals( specs.name, StringComparison.OrdinalIgnoreCase )).ToArray();
                    Log.LogInfo($"FindProfiles() _client.PbmQueryProfile call: [{retry}] return {profiles.Length}");
                    return profiles;
                }
                catch (System.Exception ex)
                {
                    Log.LogError($"FindProfiles() Error: [{retry}] {ex.ToString()}");
                    Thread.Sleep(15000);
                    retry++;
                    continue;
                }
            }

            return new PbmProfile[] { };
        }

        public Tuple<PbmProfileId, bool> PbmCreatePolicy(POLICYTYPE pt)
        {
            Log.LogInfo($"PbmCreatePolicy() {pt}");
            System.Diagnostics.Trace.TraceInformation("PbmCreatePolicy");
            // The header added below is attached only to calls made on this channel while the
            // scope is open. That includes the two calls in FindProfiles and the create call.
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));

                 var capDiskType = PBMGetCapInstance(CAPABILITY_SCHEMA_NAMESPACE,
                     CAPABILITY_SCHEMA_DISKTYPE_ID,
                     (pt == POLICYTYPE.PT_SINGLE ? CAPABILITY_SCHEMA_DISKTYPE_SINGLE : CAPABILITY_SCHEMA_DISKTYPE_MIRRORED));

                var capSP = PBMGetCapInstance(CAPABILITY_SCHEMA_NAMESPACE,
                        CAPABILITY_SCHEMA_STORAGEPROFILE_ID,
                        CAPABILITY_SCHEMA_STORAGEPROFILE_NORMAL);

                var subp = new PbmCapabilitySubProfile()
                {
                    name = "SubProfile Example",
                    capability = new PbmCapabilityInstance[] { capDiskType, capSP }
                };
                var subpc = new PbmCapabilitySubProfileConstraints()
                {
                    subProfiles = new PbmCapabilitySubProfile[]
                    {
                        subp
                    }
                };
                PbmCapabilityProfileCreateSpec profileCreateSpec =
                        new PbmCapabilityProfileCreateSpec()
                        {
                            name =
                             (pt == POLICYTYPE.PT_SINGLE) ? POLICY_SINGLE_NAME
                                 : POLICY_MIRRORED_NAME,
                            description = POLICY_DESCRIPTION,
                            resourceType = GetResourceTypeStorage(),
                            constraints = subpc
                        };

                PbmProfile[] foundProfile = FindProfiles(profileCreateSpec);
                // An existing policy with that name wins: its id is returned with false and
                // nothing is created. Otherwise the new profile id is returned with true. If
                // several profiles match, the first one the service returned is used.
                if (foundProfile.Any())
                {
                    return new Tuple<PbmProfileId, bool>(foundProfile.First().profileId, false);
                }

                return new Tuple<PbmProfileId, bool>(_client.PbmCreate(_content.profileManager, profileCreateSpec), true);
            }
        }

        /// <summary>
        /// Returns the service's capability metadata per category for the STORAGE resource type.
        /// The call carries the session header, and its last argument is null.
        /// </summary>
        public PbmCapabilityMetadataPerCategory[] PbmFetchCapabilityMetadata()
        {
            System.Diagnostics.Trace.TraceInformation("PbmFetchCapabilityMetadata");
            using (new OperationContextScope(_client.InnerChannel))
            {
                OperationContext.Current.OutgoingMessageHeaders.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader("vcSessionCookie",
                        string.Empty, this._sessionId));
                var metadataArray = _client.PbmFetchCapabilityMetadata(_content.profileManager,
                                    GetResourceTypeStorage(), null);
                return metadataArray;
            }
        }
    }

}
