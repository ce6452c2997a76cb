/*
 * Reads and changes one host's standard networking through its network system and virtual NIC
 * manager, both resolved from the host on first use and cached. Management networking is found by
 * chaining lookups: GetMgmtNics takes the virtual NICs selected for the management NIC type, their
 * port group names pick port groups, and those port groups' switch keys mark management switches.
 * CreateNetwork places port groups on the first such switch unless a switch is named, and AddPort
 * then adds a virtual NIC on the initiator port group that CreateNetwork creates for extended port
 * groups. The listing methods are iterators and read the host's network config only when
 * enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
	public class HostNetworkManager : HostManager
	{
		private ManagedObjectReference _networkSystem;
		private ManagedObjectReference _virtualNicManager;

		public HostNetworkManager(
			VimPortTypeClient vimService,
			VimSupportLib vimSupportLib, 
			ManagedObjectReference host,
			EvveVex.Sms.SmsPortTypeClient smsService) : base(vimService, vimSupportLib, host, smsService)
		{
		}

		public ManagedObjectReference NetworkSystem
		{
			get
			{
				if (_networkSystem == null)
					_networkSystem = VimSupportLib.GetMoRefProp(Host, "configManager.networkSystem");

				return _networkSystem;
			}
		}

		public ManagedObjectReference VirtualNicManager
		{
			get
			{
				if (_virtualNicManager == null)
					_virtualNicManager = VimSupportLib.GetMoRefProp(Host, "configManager.virtualNicManager");

				return _virtualNicManager;
			}
		}

		/// <summary>
		/// Uses the first management switch and an empty host name, so the VLAN comes only from an
		/// entry whose HostName is empty, otherwise 0.
		/// </summary>
		public void CreateNetwork(VmPortGroup portGroup)
		{
			var switches = GetMgmtSwitches();

			// With no management switch there is nowhere to put the port group, so the error names
			// the port group's network.
			if (switches.Length == 0)
				throw new Exception(string.Format(Properties.Resources.MSG_MANAGEMENT_SWITCH_NOT_FOUND, portGroup.Network));

			CreateNetwork(portGroup, switches[0].name, "");
		}

		public void CreateNetwork(VmPortGroup portGroup, string switchName, string hostName)
		{
			if (portGroup == null)
				throw new ArgumentNullException(nameof(portGroup));

			if (string.IsNullOrWhiteSpace(portGroup.Name))
				throw new ArgumentException(null, nameof(portGroup));

			// VLAN lookup by host name, ignoring case, with 0 when no entry matches. Example:
			// entries for host "a" (10) and "b" (20) looked up with "B" give 20.
			int vlanId = portGroup.VlanIds.FirstOrDefault(x => x.HostName.Equals(hostName, StringComparison.OrdinalIgnoreCase))?.VlanId ?? 0;

			if (VirtualNetwork.CheckVlanIdInvalidRange(vlanId))
				throw new ArgumentException(null, nameof(portGroup));

			if (string.IsNullOrWhiteSpace(switchName))
				throw new ArgumentException(null, nameof(switchName));

			var extended = portGroup as ExtendedVmPortGroup;
			if (extended != null && string.IsNullOrWhiteSpace(extended.InitiatorName))
				throw new ArgumentException(null, nameof(portGroup));

			// All checks run before the first add, so bad input creates nothing; a failure in the
			// second add still leaves the first port group in place.
			AddPortGroup(portGroup.Name, vlanId, switchName);

			// Extended port groups get a second port group named after the initiator, on the same
			// VLAN and switch; AddPort later attaches its virtual NIC there.
			if (extended != null)
				AddPortGroup(extended.InitiatorName, vlanId, switchName);
		}

		/// <summary>
		/// Lists every standard switch as read-only, flagging as management those that carry a port
		/// group used by a management virtual NIC; yields nothing when the host reports no
		/// switches.
		/// </summary>
		public IEnumerable<VirtualSwitch> GetSwitches()
		{
			var nics = GetMgmtNics();

			var groupNames = nics.Select(n => n.portgroup);
			var networkInfo = (HostNetworkInfo)VimSupportLib.GetDynamicProperty(Host, "config.network");
			// Keys are materialised once so each switch check does not re-run the query.
			var keys = networkInfo
				.portgroup
				.Where(g => groupNames.Contains(g.spec.name))
				.Select(g => g.vswitch)
				.ToArray();

			if (networkInfo.vswitch != null)
				foreach (var vSwitch in networkInfo.vswitch)
					yield return new VirtualSwitch
					{
						Name = vSwitch.name,
						ReadOnly = true,
						IsManagement = keys.Contains(vSwitch.key)
					};
		}

		public IEnumerable<PhysicalNic> GetPhysicalNics()
		{
			var networkInfo = (HostNetworkInfo)VimSupportLib.GetDynamicProperty(Host, "config.network");

			if (networkInfo.pnic != null)
				foreach (var pNic in networkInfo.pnic)
				{
					// A null link speed is read as the link being down.
					var nic = new PhysicalNic
					{
						Name = pNic.device,
						IsLinkDown = (pNic.linkSpeed == null),
						Driver = pNic.driver
					};

					// Finds the switch whose uplinks include this NIC's key; Switch stays unset
					// when none does, and SingleOrDefault throws if more than one does.
					var vSwitch = networkInfo.vswitch?.SingleOrDefault(s => s.pnic != null && s.pnic.Contains(pNic.key));
					if (vSwitch != null)
						nic.Switch = vSwitch.name;

					yield return nic;
				}
		}

		public IEnumerable<HostPortGroup> GetHostPortGroups()
		{
			var networkInfo = (HostNetworkInfo)VimSupportLib.GetDynamicProperty(Host, "config.network");
			if(networkInfo.portgroup != null)
			foreach(var group in networkInfo.portgroup)
				{
					var portgroup = new HostPortGroup { Name = group.spec.name };

					// Port groups are matched to their switch by key; a group whose key matches no
					// switch is yielded without a switch name.
					var vSwitch = networkInfo.vswitch?.SingleOrDefault(s => s.key != null && s.key.Equals(group.vswitch));
					if (vSwitch != null)
						portgroup.Switch = vSwitch.name;

					yield return portgroup;
				}
		}

		/// <summary>
		/// Only the name is taken from vSwitch; the port count is fixed in the spec.
		/// </summary>
		public void CreateSwitch(VirtualSwitch vSwitch)
		{
			if (vSwitch == null)
				throw new ArgumentNullException(nameof(vSwitch));

			if (string.IsNullOrWhiteSpace(vSwitch.Name))
				throw new ArgumentException(null, nameof(vSwitch));

			var spec = new HostVirtualSwitchSpec
			{
				numPorts = 128
			};

			VimService.AddVirtualSwitch(NetworkSystem, vSwitch.Name, spec);
		}

		/// <summary>
		/// Appends uplinks to an existing switch by editing its current spec and sending it back
		/// whole, so settings already on the switch are kept.
		/// </summary>
		public void AddPhysicalNic(string switchName, string[] nicDevices)
		{
			if (string.IsNullOrWhiteSpace(switchName))
				throw new ArgumentException(null, nameof(switchName));

			if (nicDevices == null)
				throw new ArgumentNullException(nameof(nicDevices));

			var networkInfo = (HostNetworkInfo)VimSupportLib.GetDynamicProperty(Host, "config.network");

			var switches = networkInfo.vswitch;
			var vSwitch = switches?.SingleOrDefault(s => switchName.Equals(s.name));

			if (vSwitch == null)
				throw new Exception(string.Format(Properties.Resources.MSG_SWITCH_NOT_FOUND, switchName));

			// Every device is checked before anything changes, so one unknown name aborts the call
			// without touching the switch.
			foreach (var nicDevice in nicDevices)
			{
				var physicalNic = networkInfo.pnic.SingleOrDefault(n => nicDevice.Equals(n.device));

				if (physicalNic == null)
					throw new Exception(string.Format(Properties.Resources.MSG_NIC_NOT_FOUND, nicDevice));
			}

			var spec = vSwitch.spec;

			// A switch with no bridge gets a new bond bridge; any other bridge type cannot take a
			// device list here and is refused.
			if (spec.bridge == null)
				spec.bridge = new HostVirtualSwitchBondBridge();

			if (!(spec.bridge is HostVirtualSwitchBondBridge bridge))
				throw new NotSupportedException($"{spec.bridge.GetType()} is not supported");

			if (bridge.nicDevice == null)
				bridge.nicDevice = new string[0];

			// Concat keeps existing devices and adds the new ones after them without removing
			// duplicates: bridge [a] plus [b, c] becomes [a, b, c].
			bridge.nicDevice = bridge.nicDevice.Concat(nicDevices).ToArray();

			var activeNics = spec.policy.nicTeaming.nicOrder;
			if (activeNics.activeNic == null)
				activeNics.activeNic = new string[0];

			// The same devices are also appended to the active NIC teaming order.
			activeNics.activeNic = activeNics.activeNic.Concat(nicDevices).ToArray();

			// With an empty nicDevices array nothing is appended but the spec is still sent.
			VimService.UpdateVirtualSwitch(NetworkSystem, vSwitch.name, spec);
		}

		//https://www.vmware.com/support/developer/converter-sdk/conv60_apireference/vim.host.NetworkSystem.html
		public void AddPort(ExtendedVmPortGroup vmPortGroup, IPAddress ipAddress)
		{
			if (vmPortGroup == null)
				throw new ArgumentNullException(nameof(vmPortGroup));

			if (!vmPortGroup.UseDhcp && (ipAddress == null))
				throw new ArgumentNullException(nameof(ipAddress));

			// The DHCP flag comes from the port group; ipAddress is read, and must be non-null,
			// only when DHCP is off.
			var ipConfig = new HostIpConfig
			{
				dhcp = vmPortGroup.UseDhcp
			};

			if (!vmPortGroup.UseDhcp)
			{
				ipConfig.ipAddress = ipAddress.ToString();
				ipConfig.subnetMask = vmPortGroup.Netmask.ToString();
			}

			var nicSpec = new HostVirtualNicSpec
			{
				ip = ipConfig
			};

			// The NIC is added on the port group named by InitiatorName, so that port group must
			// already exist, as CreateNetwork makes it for extended port groups.
			VimService.AddVirtualNic(NetworkSystem, vmPortGroup.InitiatorName, nicSpec);
		}

		//https://www.vmware.com/support/developer/converter-sdk/conv60_apireference/vim.host.NetworkSystem.html
		private void AddPortGroup(string portGroupName, int vlanId, string vSwitchName)
		{
			// Only name, VLAN and switch are set; the policy object is left empty.
			var policy = new HostNetworkPolicy();

			var spec = new HostPortGroupSpec
			{
				name = portGroupName,
				vlanId = vlanId,
				policy = policy,
				vswitchName = vSwitchName
			};

			VimService.AddPortGroup(NetworkSystem, spec);
		}

		/// <summary>
		/// Same management chain as GetSwitches but returns the raw switch objects; the result is
		/// empty when no port group links a management NIC to a switch.
		/// </summary>
		private HostVirtualSwitch[] GetMgmtSwitches()
		{
			var nics = GetMgmtNics();

			var groupNames = nics.Select(n => n.portgroup);
			var networkInfo = (HostNetworkInfo)VimSupportLib.GetDynamicProperty(Host, "config.network");
			var keys = networkInfo
				.portgroup
				.Where(g => groupNames.Contains(g.spec.name))
				.Select(g => g.vswitch);

			return networkInfo
				.vswitch
				.Where(s => keys.Contains(s.key))
				.ToArray();
		}

		private HostVirtualNic[] GetMgmtNics()
		{
			var virtualNicManagerInfo = (HostVirtualNicManagerInfo)VimSupportLib.GetDynamicProperty(VirtualNicManager, "info");
			var mgmtConfigs = virtualNicManagerInfo
				.netConfig
				.Where(c => "management".Equals(c.nicType) && (c.selectedVnic != null));
			// Selected NIC keys are cut after the type name plus one separator character before
			// matching vnic keys. Example: "management" + "." + "X" becomes "X".
			var keys = mgmtConfigs.SelectMany(c => c.selectedVnic.Select(k => k.Substring(c.nicType.Length + 1)));

			var networkInfo = (HostNetworkInfo)VimSupportLib.GetDynamicProperty(Host, "config.network");

			return networkInfo.vnic.Where(n => keys.Contains(n.key)).ToArray();
		}
	}
}
