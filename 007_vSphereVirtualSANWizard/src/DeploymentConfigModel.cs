using System.Xml.Serialization;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
	/// <summary>
	/// User-defined datacenter.
	/// </summary>
	[XmlType(TypeName = "Datacenter")]
	public class StorableDatacenter
	{
		/// <summary>
		/// Datacenter UUID.
		/// </summary>
		public ManagedObjectReference DatacenterId { get; set; }

		/// <summary>
		/// Datacenter name.
		/// </summary>
		public string Name { get; set; }
	}

	/// <summary>
	/// User-defined host.
	/// </summary>
	[XmlType(TypeName = "Host")]
	public class StorableHost
	{
		/// <summary>
		/// Host UUID.
		/// </summary>
		public ManagedObjectReference HostId { get; set; }

		/// <summary>
		/// Host name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// VM name. Custom VM name if it set
		/// </summary>
		public string VmName { get; set; }

		/// <summary>
		/// Host VM name or address.
		/// </summary>
		public string VmNameOrAddress { get; set; }

		/// <summary>
		/// Host port index in inventory.
		/// </summary>
		public int PortIndex { get; set; }

		/// <summary>
		/// Available datastores on host.
		/// </summary>
		public StorableDatastore[] Datastores { get; set; }

		/// <summary>
		/// Preferred datastore to be used by the appliance VM on this host.
		/// </summary>
		public StorableDatastore TargetDatastore { get; set; }
	}

	/// <summary>
	/// Per-host, User-Defined network port group.
	/// </summary>
	[XmlType(TypeName = "PortGroup")]
	public class StorablePortGroup
	{
		/// <summary>
		/// Port group name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// VLAN ID.
		/// </summary>
		public int VlanId { get; set; }

		/// <summary>
		/// Network.
		/// </summary>
		public string Network { get; set; }

		/// <summary>
		/// CIDR.
		/// </summary>
		public byte Cidr { get; set; }

		/// <summary>
		/// Default gateway.
		/// </summary>
		public string DefaultGateway { get; set; }

		/// <summary>
		/// DNS servers.
		/// </summary>
		public string[] DnsServers { get; set; }

		/// <summary>
		/// True to use DHCP.
		/// </summary>
		public bool UseDhcp { get; set; }

		/// <summary>
		/// Physical port names on virtual switch.
		/// </summary>
		public string[] Ports { get; set; }

		/// <summary>
		/// Physical nics on host.
		/// </summary>
		public string[] HostPorts { get; set; }

		/// <summary>
		/// Port group type.
		/// </summary>
		public PortGroupType GroupType { get; set; }

		/// <summary>
		/// BareMetal network boot compatibility.
		/// </summary>
		public NetworkCompatibilityData Compatibility { get; set; }

		/// <summary>
		/// IP Bindings user entered for hosts (used by  public port group).
		/// </summary>
		public StorableStaticIpBinding[] StaticIpBindings { get; set; }
	}

	/// <summary>
	/// User-defined datastore.
	/// </summary>
	[XmlType(TypeName = "Datastore")]
	public class StorableDatastore
	{
		/// <summary>
		/// Datastore UUID.
		/// </summary>
		public ManagedObjectReference DatastoreId { get; set; }

		/// <summary>
		/// Datastore name.
		/// </summary>
		public string Name { get; set; }
	}

	/// <summary>
	/// Hold user-defined Static Ip bindings with the corresponding hosts.
	/// </summary>
	[XmlType(TypeName = "StaticIpBinding")]
	public class StorableStaticIpBinding
	{
		/// <summary>
		/// Hostname.
		/// </summary>
		public string HostName { get; set; }

		/// <summary>
		/// User-provided static Ip.
		/// </summary>
		public string StaticIp { get; set; }
	}

	/// <summary>
	/// Class to support writing of DeploymentConfiguration model to .sylanex XML files.
	/// Types under this class are decorated with XmlSerialize attributes for optimised output.
	/// </summary>
	public class StorableConfiguration
	{
		/// <summary>
		/// User-defined datacenter.
		/// </summary>
		public StorableDatacenter Datacenter { get; set; }

		/// <summary>
		/// User-defined hosts.
		/// </summary>
		public StorableHost[] Hosts { get; set; }

		/// <summary>
		/// User-defined port groups.
		/// </summary>
		public StorablePortGroup[] PortGroups { get; set; }

		/// <summary>
		/// Add vCenter as a host to PSM.
		/// </summary>
		public bool RegisterVCenterAsHost { get; set; }

		/// <summary>
		/// Create a pool using the local disks from hosts.
		/// </summary>
		public bool AutoCreatePool { get; set; }
	}
}
