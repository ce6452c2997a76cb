// Stands in for the missing part of the generated PBM/vim25 proxy code (svcutil output that can't be had): the PBM
// data types in the client's signatures and those 007 builds, with only the members 007 uses.
namespace spbmApi
{
    using System.Xml.Serialization;

    [XmlType(Namespace="urn:pbm")]
    public class PbmServiceInstanceContent : DynamicData
    {
        [XmlElement(Order=0)] public ManagedObjectReference profileManager { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmProfileId : DynamicData
    {
        [XmlElement(Order=0)] public string uniqueId { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmProfile : DynamicData
    {
        [XmlElement(Order=0)] public PbmProfileId profileId { get; set; }
        [XmlElement(Order=1)] public string name { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmProfileResourceType : DynamicData
    {
        [XmlElement(Order=0)] public string resourceType { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilityProfileCreateSpec : DynamicData
    {
        [XmlElement(Order=0)] public string name { get; set; }
        [XmlElement(Order=1)] public string description { get; set; }
        [XmlElement(Order=2)] public string category { get; set; }
        [XmlElement(Order=3)] public PbmProfileResourceType resourceType { get; set; }
        [XmlElement(Order=4)] public PbmCapabilitySubProfileConstraints constraints { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilitySubProfileConstraints : DynamicData
    {
        [XmlElement("subProfiles", Order=0)] public PbmCapabilitySubProfile[] subProfiles { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilitySubProfile : DynamicData
    {
        [XmlElement(Order=0)] public string name { get; set; }
        [XmlElement("capability", Order=1)] public PbmCapabilityInstance[] capability { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilityInstance : DynamicData
    {
        [XmlElement(Order=0)] public PbmCapabilityMetadataUniqueId id { get; set; }
        [XmlElement("constraint", Order=1)] public PbmCapabilityConstraintInstance[] constraint { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilityMetadataUniqueId : DynamicData
    {
        [XmlElement(Order=0)] public string @namespace { get; set; }
        [XmlElement(Order=1)] public string id { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilityConstraintInstance : DynamicData
    {
        [XmlElement("propertyInstance", Order=0)] public PbmCapabilityPropertyInstance[] propertyInstance { get; set; }
    }

    [XmlType(Namespace="urn:pbm")]
    public class PbmCapabilityPropertyInstance : DynamicData
    {
        [XmlElement(Order=0)] public string id { get; set; }
        /// <summary>Any typed value; it goes out with its xsi:type.</summary>
        [XmlElement(Order=1)] public object value { get; set; }
    }

    /// <summary>
    /// These classes are empty in this stub, while the real PBM types carry data members. Any such
    /// object read from a reply comes back with every field dropped, because XmlSerializer skips
    /// elements it has no member for. Any such object sent in a request goes out with no child
    /// elements.
    /// </summary>
    [XmlType(Namespace="urn:pbm")] public class PbmCapabilityMetadataPerCategory : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmCapabilityProfileUpdateSpec : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmCapabilitySchema : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmCapabilityVendorResourceTypeInfo : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmComplianceResult : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmDatastoreSpaceStatistics : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmDefaultProfileInfo : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmPlacementCompatibilityResult : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmPlacementHub : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmPlacementRequirement : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmProfileOperationOutcome : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmQueryProfileResult : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmQueryReplicationGroupResult : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmRollupComplianceResult : DynamicData { }
    [XmlType(Namespace="urn:pbm")] public class PbmServerObjectRef : DynamicData { }
}
