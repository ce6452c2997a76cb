// Stands in for the generated vim25 SOAP proxy code: the wrapped request and response message contracts of the
// operations that take or return arrays, in the form of the generated ones.
namespace Vim25Api
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(WrapperName = "RetrieveProperties", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class RetrievePropertiesRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [XmlElement("specSet")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public PropertyFilterSpec[] specSet;
    }

    [MessageContract(WrapperName = "RetrievePropertiesResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class RetrievePropertiesResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ObjectContent[] returnval;
    }

    [MessageContract(WrapperName = "CreateContainerView", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class CreateContainerViewRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public ManagedObjectReference container;

        [XmlElement("type")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 2)]
        public string[] type;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 3)]
        public bool recursive;
    }

    [MessageContract(WrapperName = "CreateContainerViewResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class CreateContainerViewResponse
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference returnval;
    }

    [MessageContract(WrapperName = "QueryAvailableDisksForVmfs", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class QueryAvailableDisksForVmfsRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public ManagedObjectReference datastore;
    }

    [MessageContract(WrapperName = "QueryAvailableDisksForVmfsResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class QueryAvailableDisksForVmfsResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public HostScsiDisk[] returnval;
    }

    [MessageContract(WrapperName = "QueryVmfsDatastoreCreateOptions", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class QueryVmfsDatastoreCreateOptionsRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public string devicePath;

        /// <summary>
        /// No vmfsMajorVersionSpecified member goes with this field, so the value is always
        /// written, 0 included, even though the real operation takes this argument as optional.
        /// </summary>
        [MessageBodyMember(Namespace = "urn:vim25", Order = 2)]
        public int vmfsMajorVersion;
    }

    [MessageContract(WrapperName = "QueryVmfsDatastoreCreateOptionsResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class QueryVmfsDatastoreCreateOptionsResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public VmfsDatastoreOption[] returnval;
    }

    [MessageContract(WrapperName = "UpdateInternetScsiAdvancedOptions", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class UpdateInternetScsiAdvancedOptionsRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public string iScsiHbaDevice;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 2)]
        public HostInternetScsiHbaTargetSet targetSet;

        [XmlElement("options")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 3)]
        public HostInternetScsiHbaParamValue[] options;
    }

    [MessageContract(WrapperName = "UpdateInternetScsiAdvancedOptionsResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class UpdateInternetScsiAdvancedOptionsResponse
    {
    }

    [MessageContract(WrapperName = "AddInternetScsiSendTargets", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class AddInternetScsiSendTargetsRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public string iScsiHbaDevice;

        [XmlElement("targets")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 2)]
        public HostInternetScsiHbaSendTarget[] targets;
    }

    [MessageContract(WrapperName = "AddInternetScsiSendTargetsResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class AddInternetScsiSendTargetsResponse
    {
    }

    [MessageContract(WrapperName = "QueryOptions", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class QueryOptionsRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public string name;
    }

    [MessageContract(WrapperName = "QueryOptionsResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class QueryOptionsResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public OptionValue[] returnval;
    }

    [MessageContract(WrapperName = "UpdateOptions", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class UpdateOptionsRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [XmlElement("changedValue")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public OptionValue[] changedValue;
    }

    [MessageContract(WrapperName = "UpdateOptionsResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class UpdateOptionsResponse
    {
    }

    [MessageContract(WrapperName = "ListProcessesInGuest", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class ListProcessesInGuestRequest
    {
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public ManagedObjectReference _this;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 1)]
        public ManagedObjectReference vm;

        [MessageBodyMember(Namespace = "urn:vim25", Order = 2)]
        public GuestAuthentication auth;

        [XmlElement("pids")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 3)]
        public long[] pids;
    }

    [MessageContract(WrapperName = "ListProcessesInGuestResponse", WrapperNamespace = "urn:vim25", IsWrapped = true)]
    public partial class ListProcessesInGuestResponse
    {
        [XmlElement("returnval")]
        [MessageBodyMember(Namespace = "urn:vim25", Order = 0)]
        public GuestProcessInfo[] returnval;
    }
}
