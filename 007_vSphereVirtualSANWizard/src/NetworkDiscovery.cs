/*
 * Plans mirror, target and management port groups for a set of hosts and writes the resulting
 * switches and bindings straight into each host's networking model. GetNetLayout counts the free,
 * linked-up physical NICs on the weakest host to decide how many switches and networks to make.
 * QueryCreateOptions builds the groups and one switch per used NIC. QueryFromPrevious rebuilds a
 * read-only copy of an earlier network, reusing QueryCreateOptions on the available hosts only to
 * learn where each group should be bound. Both query methods mutate the host objects held in
 * _hosts, so their results depend on call order. The static helpers pick free default /24 subnets
 * by pinging them and choose the next unused switch name.
 */
using EvveVex.Integrations.Common.Net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using vSphereVirtualSANWizard.Properties;

namespace vSphereVirtualSANWizard
{
	public class NetworkDiscovery
	{
		/// <summary>
		/// Requires at least one host, and each host needs a non-null NetworkManager; a null entry
		/// is rejected by the null-conditional check rather than throwing a NullReferenceException.
		/// </summary>
		public NetworkDiscovery(HostEntity[] hosts)
		{
			if (hosts == null)
				throw new ArgumentNullException(nameof(hosts));
			if (hosts.Length == 0 || hosts.Any(m => m?.NetworkManager == null))
				throw new ArgumentException(nameof(hosts));
			_hosts = hosts;
		}

		/// <summary>
		/// Number of virtual networks and of switches to create
		/// </summary>
		public int GetNetLayout(out int switchCount)
		{
			// The weakest host sets the layout, since every host gets the same number of switches.
			// Example: hosts with 5 and 3 free NICs give 3, which rounds down to 2 switches and 2
			// networks. Four or five free NICs on every host give 4 switches and 2 networks. One
			// or zero free NICs give 0 switches and 1 network, which is carried by the management
			// switch.
			int pnicmatch = _hosts.Min(h => GetMatchingNics(h.Networking).Length);
			switchCount = pnicmatch - (pnicmatch % 2);
			var networkCount = switchCount < 4 ? (switchCount == 0 ? 1 : switchCount) : switchCount / 2;
			return networkCount;
		}

		public VirtualNetwork QueryCreateOptions(string mgmtName, string mirrorName, string targetName, IPAddress[] networks)
		{
			var mirrorGroups = new List<VmPortGroup>();
			var targetGroups = new List<ExtendedVmPortGroup>();

			int switchCount;
			int networkCount = GetNetLayout(out switchCount);

			// Networks are consumed in pairs, target then mirror, so twice the network count is
			// needed.
			if (networks == null || networks.Length < networkCount * 2)
				throw new InvalidOperationException(Resources.MSG_INVALID_NETWORK_COUNT);

			var hostNets = _hosts.Select(h => h.Networking).ToArray();

			// The 1-based i picks pair i: the target takes networks[2i-2] and the mirror takes
			// networks[2i-1], so for i = 2 they are entries 2 and 3. Each name is requested
			// against all groups made so far, which keeps the generated names distinct.
			for (int i = 1; i < networkCount + 1; i++)
			{
				string mirrorGroupName = VirtualNetwork.GetNextPortGroupName(hostNets, mirrorGroups.Concat(targetGroups).ToArray(), mirrorName);

				var mirrorGroup = new VmPortGroup
				{
					Name = mirrorGroupName,
					Network = networks[i * 2 - 1],
					Cidr = 24,
					GroupType = PortGroupType.Mirror
				};

				mirrorGroups.Add(mirrorGroup);

				string targetGroupName = VirtualNetwork.GetNextPortGroupName(hostNets, mirrorGroups.Concat(targetGroups).ToArray(), targetName);
				var targetGroup = new ExtendedVmPortGroup
				{
					Name = targetGroupName,
					Network = networks[i * 2 - 2],
					Cidr = 24,
					GroupType = PortGroupType.Target
				};

				targetGroups.Add(targetGroup);
			}

			foreach (HostEntity h in _hosts)
			{
				// This is the same free-NIC set that sized the layout, so the minimum across hosts
				// ensures nics has at least switchCount entries.
				var nics = GetMatchingNics(h.Networking).ToArray();

				for (int i = 0; i < switchCount; i++)
				{
					// The switch is added to the host before the next name is requested, so
					// successive calls yield increasing numbers.
					var hvs = new VirtualSwitch
					{
						Name = GetNextSwitchName(h.Networking, "vSwitch")
					};
					h.Networking.Switches.Add(hvs);

					var pnic = new List<string> { nics[i].Name };

					List<string> vmpgs;

					// With 2 switches, each switch carries the mirror and target group of the same
					// index. With 4 or more, switches alternate: for example, 4 switches carry
					// mirror0, target0, mirror1, target1.
					if (switchCount < 4)
						vmpgs = new List<string> { mirrorGroups[i].Name, targetGroups[i].Name };
					else
					{
						var name = ((i % 2) == 0 ? mirrorGroups[i / 2].Name : targetGroups[i / 2].Name);
						vmpgs = new List<string> { name };
					}

					// bind vmpgs+pnics to this host/vswitch
					var b = new VirtualSwitchBinding
					{
						SwitchName = hvs.Name
					};
					b.PortGroups.AddRange(vmpgs);
					b.PhysicalNics.AddRange(pnic);

					h.Networking.SwitchBindings.Add(b);
				}
			}

			// The management group is named last so its name avoids every mirror and target name.
			string mgmtGroupName = VirtualNetwork.GetNextPortGroupName(hostNets, mirrorGroups.Concat(targetGroups).ToArray(), mgmtName);
			var mgmtGroup = new VmPortGroup
			{
				Name = mgmtGroupName,
				UseDhcp = false,
				GroupType = PortGroupType.Management
			};

			foreach (HostEntity h in _hosts)
			{
				List<VirtualSwitch> existing = h.Networking.Switches;
				// The fallback order is a switch flagged as management, then the first read-only
				// switch, then the first switch in the list, which may be one added above.
				VirtualSwitch mgmtSwitch = existing.FirstOrDefault(s => s.IsManagement);
				if (mgmtSwitch == null && existing.Count > 0)
					mgmtSwitch = existing.FirstOrDefault(s => s.ReadOnly) ?? existing[0];

				if (mgmtSwitch != null)
				{
					List<VirtualSwitchBinding> bindings = h.Networking.SwitchBindings;
					// The match is case-insensitive, and a binding is created only when the chosen
					// switch has none.
					VirtualSwitchBinding mgmtBinding = bindings
						.FirstOrDefault(b => b.SwitchName != null && b.SwitchName.Equals(mgmtSwitch.Name, StringComparison.OrdinalIgnoreCase));

					if (mgmtBinding == null)
					{
						mgmtBinding = new VirtualSwitchBinding { SwitchName = mgmtSwitch.Name };
						bindings.Add(mgmtBinding);
					}

					mgmtBinding.PortGroups.Add(mgmtGroup.Name);
					// With no dedicated switches, every mirror and target group rides on the
					// management switch.
					if (switchCount == 0)
						mgmtBinding.PortGroups.AddRange(mirrorGroups.Concat(targetGroups).Select(g => g.Name));
				}

				// An expert-mode entry is added for every host, including one where no management
				// switch was found.
				mgmtGroup.ExpertModeBindings.Add(new ExpertModeBinding { HostName = h.Name, UseExpertMode = true });
			}

			var newNet = new VirtualNetwork(new[] { mgmtGroup }.Concat(mirrorGroups).Concat(targetGroups).ToArray());

			return newNet;
		}

		public VirtualNetwork QueryFromPrevious(VirtualNetwork previousNet, string[] activeHosts)
		{
			if (previousNet == null)
				throw new ArgumentNullException(nameof(previousNet));

			var copies = new List<VmPortGroup>();

			foreach (VmPortGroup pg in previousNet.PortGroups)
			{
				// Target groups are copied as ExtendedVmPortGroup so the override of
				// CopyConfiguration also copies their initiator IPs.
				VmPortGroup copy = pg.GroupType == PortGroupType.Target ? new ExtendedVmPortGroup() : new VmPortGroup();
				copy.CopyConfiguration(pg);

				// When the old group had ports, its network is recomputed by IPNetwork.GetNext
				// from those ports plus any host ports other than IPAddress.None.
				if (pg.Ports?.Length > 0)
				{
					var ips = new List<IPAddress>(pg.Ports);
					var extended = pg as ExtendedVmPortGroup;
					if (extended?.HostPorts?.Length > 0)
						ips.AddRange(extended.HostPorts.Where(ip => !IPAddress.None.Equals(ip)));

					copy.Network = IPNetwork.GetNext(ips.ToArray());
				}

				if (copy.GroupType == PortGroupType.Management)
				{
					foreach (string hostName in activeHosts)
					{
						copy.ExpertModeBindings.Add(new ExpertModeBinding { HostName = hostName, UseExpertMode = true });
					}
				}

				copy.ReadOnly = true;
				copies.Add(copy);
			}

			foreach (HostNetworking host in _hosts.Select(h => h.Networking))
			{
				//remove switches that are not read-only, with their bindings
				{
					// Bindings are removed before the switches while the non-read-only names are
					// still known; only read-only switches survive.
					VirtualSwitch[] nonROSwitches = host.Switches
						.Where(s => !s.ReadOnly)
						.ToArray();

					host.SwitchBindings.RemoveAll(b =>
						nonROSwitches.Any(s => s.Name.Equals(b.SwitchName, StringComparison.OrdinalIgnoreCase)));

					host.Switches.RemoveAll(s => !s.ReadOnly);
				}

				foreach (VirtualSwitchBinding binding in host.SwitchBindings)
				{
					// Surviving bindings keep only the port group names that exist in the host's
					// own HostPortGroups, compared case-insensitively.
					binding.PortGroups.RemoveAll(g => !host.HostPortGroups.Any(hg => hg.Name.Equals(g, StringComparison.OrdinalIgnoreCase)));
				}
			}

			//available hosts only
			var availableHosts = _hosts.Where(h => !h.IsNotAvailable).ToArray();

			if (availableHosts.Length > 0)
			{
				// This discovery shares the available HostEntity objects, so the switches and
				// bindings it creates land on those same hosts.
				var dis = new NetworkDiscovery(availableHosts);
				int sc;
				int netCount = dis.GetNetLayout(out sc);

				// The netCount*2 entries of IPAddress.None exist only to pass the length check in
				// QueryCreateOptions.
				var ips = Enumerable.Range(0, netCount * 2).Select(i => IPAddress.None).ToArray();

				VirtualNetwork defaultNet = dis.QueryCreateOptions("mgmt", "mirror", "target", ips);
				foreach (PortGroupType type in Enum.GetValues(typeof(PortGroupType)))
				{
					VmPortGroup[] prevGroups = copies
						.Where(g => g.GroupType == type)
						.ToArray();

					VmPortGroup[] dynamicGroups = defaultNet.PortGroups
						.Where(g => g.GroupType == type)
						.ToArray();

					for (int i = 0; i < prevGroups.Length; i++)
					{
						// Previous groups are matched by position to generated groups of the same
						// type, and any extra previous groups map to the last generated one. For
						// example, three previous targets and two generated ones pair as 0-0, 1-1
						// and 2-1.
						var dynamicIdx = i > (dynamicGroups.Length - 1) ? dynamicGroups.Length - 1 : i;
						string prevName = prevGroups[i].Name;
						string dynamicName = dynamicGroups[dynamicIdx].Name;

						foreach (VirtualSwitchBinding b in availableHosts.SelectMany(h => h.Networking.SwitchBindings))
						{
							//bind the previous portgroup wherever the dynamic one is bound
							if (b.PortGroups.Contains(dynamicName) && (!b.PortGroups.Contains(prevName, StringComparer.OrdinalIgnoreCase)))
								b.PortGroups.Add(prevName);
						}
					}
				}

				// The generated names are then stripped from every binding on the available hosts,
				// leaving the previous names in their place on the new switches.
				System.Collections.Generic.IEnumerable<string> defaultNames = defaultNet.PortGroups.Select(g => g.Name);
				foreach (VirtualSwitchBinding b in availableHosts.SelectMany(h => h.Networking.SwitchBindings))
				{
					//active hosts will not be bound with the dynamic ones
					b.PortGroups.RemoveAll(g => defaultNames.Contains(g));
				}
			}

			// The returned network holds only the read-only copies; defaultNet is used solely to
			// place bindings.
			var newNet = new VirtualNetwork(copies.ToArray());

			return newNet;
		}

		#region helpers

		/// <summary>
		/// Scans the 10.10.x.0, 172.16.x.0 and 192.168.x.0 /24 subnets in that order. It keeps each
		/// subnet where no probed address answered a ping within 100 ms and stops as soon as
		/// netCount are found.
		/// </summary>
		public static IPAddress[] GetDefaultNetworks(int netCount)
		{
			var nets = new List<IPAddress>();

			foreach (string prefix in new[] { "10.10.{0}.0", "172.16.{0}.0", "192.168.{0}.0" })
			{
				for (int i = 0; i < 256; i++)
				{
					var net = new IPNetwork(IPAddress.Parse(string.Format(prefix, i)), 24);
					if (ValidateNetwork(net, 100))
					{
						nets.Add(net.Network);
					}

					if (nets.Count >= netCount)
						return nets.ToArray();
				}
			}

			return Enumerable.Range(0, netCount).Select(i =>
			{
				return IPAddress.Parse(string.Format("10.{0}.{1}.0", (i / 256) % 256, i % 256));
			}).ToArray();
		}

		public static string GetNextSwitchName(HostNetworking host, string baseName = "vSwitch")
		{
			if (host == null)
				throw new ArgumentNullException(nameof(host));
			if (baseName == null)
				throw new ArgumentException(nameof(baseName));

			int max = 0;
			// The prefix match is case-insensitive. The rest of each name is parsed as a plain
			// unsigned integer and counts as 0 when it is not one.
			var switches = host.Switches.Where(s => s.Name.StartsWith(baseName, StringComparison.OrdinalIgnoreCase)).ToArray();
			if (switches != null && switches.Length > 0)
			{
				max = switches.Max(s =>
				{
					int v;
					int.TryParse(s.Name.Substring(baseName.Length).Trim(), NumberStyles.None, null, out v);
					return v;
				});
			}

			// Example: vSwitch0, vSwitch3 and vSwitchLan give max 3 and the name vSwitch4; with no
			// matching switches the result is vSwitch1.
			return string.Format("{0}{1}", baseName, max + 1).Trim();
		}

		#endregion helpers

		#region private

		private static PhysicalNic[] GetMatchingNics(HostNetworking host)
		{
			// A NIC counts as free when it has no switch assigned and its link is up; a null NIC
			// list yields an empty array.
			Func<PhysicalNic, bool> nicWellConfigured = nic => string.IsNullOrWhiteSpace(nic.Switch) && !nic.IsLinkDown;

			return host.PhysicalNics?.Where(nicWellConfigured).ToArray() ?? new PhysicalNic[0];
		}

		/// <summary>
		/// Returns false as soon as any probed address answers a ping, otherwise true, so true
		/// means the subnet looks unused.
		/// </summary>
		private static bool ValidateNetwork(IPNetwork network, int pingTimeout)
		{
			// Create a buffer of 32 bytes of data to be transmitted.
			var buffer = new Byte[32];

			var random = new Random();
			random.NextBytes(buffer);

			// Sets TTL to 128 and allows fragmentation.
			var options = new PingOptions(128, false);

			// Addresses are pinged in concurrent batches of 12, and each batch finishes before the
			// next one starts.
			IPAddress[] addresses = network.GetUsableIPAddresses(network.Network).ToArray();
			for (int i = 0; i < (addresses.Length / 12); i++)
			{
				Task[] pingAllTasks = new Task[12];

				for (int j = i * 12; (j < ((i * 12) + 12) && (j < addresses.Length)); j++)
				{
					var ping = new Ping();
					pingAllTasks[j - i * 12] = ping.SendPingAsync(addresses[j], pingTimeout, buffer, options);
				}

				try
				{
					Task.WaitAll(pingAllTasks);
				}
				catch (Exception) // Pings to non-existent hosts will cause an AggregateException.
				{
				}

				// Faulted tasks and non-success replies such as timeouts are skipped; the first
				// successful reply ends the check.
				foreach (Task<PingReply> pingTask in pingAllTasks.Cast<Task<PingReply>>())
				{
					if (pingTask.IsFaulted || pingTask.Result == null || pingTask.Result.Status != IPStatus.Success)
						continue;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Set once by the constructor. The networking objects inside are mutated by both query
		/// methods.
		/// </summary>
		private readonly HostEntity[] _hosts;
		
		#endregion private
	}
}
