/*
 * Defines the port group model that the network planning code builds, copies and saves with
 * XmlSerializer, plus a WebClient with a settable timeout. IP-valued properties are marked
 * XmlIgnore and serialized through string twin properties that convert via XMLDebug. Some per-host
 * fields, such as the expert-mode flag, the VLAN id and the ports, are not serialized at all.
 * CopyConfiguration gives a copy its own IPAddress instances and binding lists, and
 * ExtendedVmPortGroup extends it for target groups with initiator addresses. TimeoutWebClient
 * applies its timeout to every request the base client creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.Sms;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using vSphereVirtualSANWizard.PBM;

namespace vSphereVirtualSANWizard
{
	public class ExpertModeBinding
	{
		public string HostName { get; set; }

		/// <summary>
		/// Only HostName is written by XmlSerializer, so after a round trip this flag reads false.
		/// </summary>
		[XmlIgnore]
		public bool UseExpertMode { get; set; }
	}

	public class VlanIdBinding
	{
		public string HostName { get; set; }

		/// <summary>
		/// Not serialized, so after a round trip the VLAN id reads 0.
		/// </summary>
		[XmlIgnore]
		public int VlanId { get; set; }
	}

    public class VmPortGroup : NetworkEntity
    {
		public List<VlanIdBinding> VlanIds { get; set; }

		[XmlIgnore]
		public IPAddress Network { get; set; }
		/// <summary>
		/// XmlSerializer writes this string in place of Network; setting it replaces Network.
		/// </summary>
		[XmlElement("Network")]
		public string Network_XML
		{
			get { return XMLDebug.GetSFromIP(Network); }
			set { Network = XMLDebug.GetIPFromS(value); }
		}
		public byte Cidr { get; set; }

		/// <summary>
		/// Computed from Cidr on every read; it is neither stored nor serialized.
		/// </summary>
		[XmlIgnore]
		public IPAddress Netmask
		{
			get { return EvveVex.Integrations.Common.Net.IPNetwork.ToNetmask(Cidr); }
		}

		[XmlIgnore]
		public IPAddress DefaultGateway { get; set; }
		[XmlElement("DefaultGateway")]
		public string DefaultGateway_XML
		{
			get { return XMLDebug.GetSFromIP(DefaultGateway); }
			set { DefaultGateway = XMLDebug.GetIPFromS(value); }
		}

		[XmlIgnore]
		public IPAddress[] DnsServers { get; set; }
		[XmlElement("DnsServers")]
		public string DnsServers_XML
		{
			get { return XMLDebug.GetSFromIPArr(DnsServers); }
			set { DnsServers = XMLDebug.GetIPArrFromS(value); }
		}

		public bool UseDhcp { get; set; }

		[XmlIgnore]
		public List<ExpertModeBinding> ExpertModeBindings { get; set; }
		/// <summary>
		/// Ports are neither serialized nor copied by CopyConfiguration. QueryFromPrevious reads
		/// them to derive a copy's network.
		/// </summary>
		[XmlIgnore]
		public IPAddress[] Ports { get; set; }

		public PortGroupType GroupType { get; set; }

		public bool ReadOnly { get; set; }

		public NetworkCompatibilityData Compatibility { get; set; }

		public List<StaticIpBinding> StaticIpBindings { get; set; }

		/// <summary>
		/// The three lists start empty, so callers and CopyConfiguration can add to them directly.
		/// </summary>
		public VmPortGroup()
		{
			StaticIpBindings = new List<StaticIpBinding>();
			VlanIds = new List<VlanIdBinding>();
			ExpertModeBindings = new List<ExpertModeBinding>();
		}

		public override string ToString()
		{
			return base.ToString() + $" GT:{GroupType}";
		}

		/// <summary>
		/// Copies Name and the group settings, giving the copy new IPAddress instances and new
		/// binding objects. A null list or address in the source leaves the existing value
		/// untouched rather than clearing it. Null DNS entries are dropped, Compatibility is shared
		/// by reference, and Ports are not copied.
		/// </summary>
		public virtual void CopyConfiguration(VmPortGroup group)
		{
			if (group == null)
				throw new ArgumentNullException(nameof(group));

			Name = group.Name;

			if (group.VlanIds != null)
			{
				// The list is cleared only when the source has one, so a copy replaces the entries
				// rather than appending to them.
				this.VlanIds.Clear();
				foreach (var id in group.VlanIds)
				{
					this.VlanIds.Add(new VlanIdBinding { HostName = id.HostName, VlanId = id.VlanId });
				}
			}

			if (group.Network != null)
				Network = new IPAddress(group.Network.GetAddressBytes());
			Cidr = group.Cidr;
			if (group.DefaultGateway != null)
				DefaultGateway = new IPAddress(group.DefaultGateway.GetAddressBytes());
			if (group.DnsServers != null)
			{
				var ips = group.DnsServers
					.Where(ip => ip != null)
					.Select(ip => new IPAddress(ip.GetAddressBytes()));
				DnsServers = ips.ToArray();
			}
			UseDhcp = group.UseDhcp;
			GroupType = group.GroupType;
			Compatibility = group.Compatibility;
			ReadOnly = group.ReadOnly;

			if (group.StaticIpBindings != null)
			{
				StaticIpBindings.Clear();
				foreach (StaticIpBinding sip in group.StaticIpBindings)
				{
					StaticIpBindings.Add(new StaticIpBinding
					{
						HostName = sip.HostName,
						StaticIp = new IPAddress(sip.StaticIp.GetAddressBytes())
					});
				}
			}

			if (group.ExpertModeBindings != null)
			{
				ExpertModeBindings.Clear();
				foreach (ExpertModeBinding eb in group.ExpertModeBindings)
				{
					ExpertModeBindings.Add(new ExpertModeBinding
					{
						HostName = eb.HostName,
						UseExpertMode = eb.UseExpertMode
					});
				}
			}
		}
	}

	public class ExtendedVmPortGroup : VmPortGroup
	{
		/// <summary>
		/// Every new instance starts as a Target group; CopyConfiguration later overwrites
		/// GroupType from its source.
		/// </summary>
		public ExtendedVmPortGroup()
		{
			GroupType = PortGroupType.Target;

			InitiatorIPs = new List<StaticIpBinding>();
		}

		/// <summary>
		/// Built from Name, so a group named target1 gives "target1 iSCSI Initiator". As a get-only
		/// property, it is not serialized.
		/// </summary>
		public string InitiatorName => $"{Name} iSCSI Initiator";
		[XmlIgnore]
		public IPAddress[] HostPorts { get; set; }
		[XmlElement("HostPorts")]
		public string HostPorts_XML
		{
			get { return XMLDebug.GetSFromIPArr(HostPorts); }
			set { HostPorts = XMLDebug.GetIPArrFromS(value); }
		}

		[XmlIgnore]
		public List<StaticIpBinding> InitiatorIPs { get; set; }

		#region base overrides

		/// <summary>
		/// Initiator IPs are copied only when the source is also an ExtendedVmPortGroup; HostPorts
		/// are not copied.
		/// </summary>
		public override void CopyConfiguration(VmPortGroup group)
		{
			base.CopyConfiguration(group);

			var source = group as ExtendedVmPortGroup;
			if (source != null)
			{
				if (source.InitiatorIPs != null)
				{
					InitiatorIPs.Clear();
					foreach (StaticIpBinding sip in source.InitiatorIPs)
					{
						InitiatorIPs.Add(new StaticIpBinding
						{
							HostName = sip.HostName,
							StaticIp = new IPAddress(sip.StaticIp.GetAddressBytes())
						});
					}
				}
			}
		}

		#endregion base overrides
    }

	/// <summary>
	/// Extended WebClient with ability to override the connection timeout.
	/// </summary>
	public class TimeoutWebClient : System.Net.WebClient
	{
		/// <summary>
		/// Initialise the web client using the default 60 secs connection timeout.
		/// </summary>
		public TimeoutWebClient()
			: this(60 * 1000)
		{
		}

		/// <summary>
		/// Initialise the web client by specifying explicit timeout.
		/// </summary>
		/// <param name="timeout">The connection timeout (in milliseconds).</param>
		public TimeoutWebClient(int timeout)
		{
			Timeout = timeout;
		}

		/// <summary>
		/// Gets or sets the connection timeout (in milliseconds).
		/// </summary>
		public int Timeout { get; set; }

		// Override GetWebRequest to return our customised WebRequest.
		protected override System.Net.WebRequest GetWebRequest(Uri address)
		{
			var webRequest = base.GetWebRequest(address);
			// The timeout is applied only when the base client actually created a request.
			if (webRequest != null)
			{
				webRequest.Timeout = Timeout;
			}
			var httpWebRequest = webRequest as System.Net.HttpWebRequest;
			if (httpWebRequest != null)
			{
				// Request bodies are sent as they are written rather than being buffered in memory
				// first.
				httpWebRequest.AllowWriteStreamBuffering = false;
			}
			return webRequest;
		}
	}
}
