/*
 * Reads datacenters and their hosts from the vSphere inventory through VimSupportLib and attaches
 * per-host managers and discovered data to them. Hosts that are not responding, are disconnected
 * or are in maintenance mode are left out. QueryDC or QueryMasterDatacenterData must run first,
 * because they fill the shared mDatacenters and mHostInventory. QueryAdditionalInfo then runs the
 * discovery steps over that state in a fixed order. In QueryMasterDatacenterData, DiscoverStorage
 * and DiscoverNetwork, a failure marks the affected datacenter unhealthy and the scan carries on;
 * DiscoverNetwork then builds networks only for datacenters still healthy.
 */
using System;
using System.Collections.Generic;
using Vim25Api;
using EvveVex.SmartDeployment;
using SmsPortTypeClient = EvveVex.Sms.SmsPortTypeClient;
using System.Collections.ObjectModel;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common;

namespace vSphereVirtualSANWizard {
	public class DatacenterRetriever {
		/// <summary>
		/// These service clients are handed unchanged to every per-host and per-datacenter manager
		/// this class creates.
		/// </summary>
		private VimPortTypeClient mVimService;
		private SmsPortTypeClient mSMSService;
		private VimSupportLib mVimSupportLib;
		private VimSoapService mVimSoapService;

		/// <summary>
		/// Each query method assigns a new collection instead of clearing this one, so a caller
		/// holding the earlier instance keeps its old contents.
		/// </summary>
		private ObservableCollection<HostEntity> mHostInventory;
		public ObservableCollection<HostEntity> HostInventory {
			get { return mHostInventory; }
		}

		/// <summary>
		/// Null until a query method runs; FilterOutBySelectedDC may replace it with a dictionary
		/// holding a single entry.
		/// </summary>
		private Dictionary<ManagedObjectReference, DatacenterEntity> mDatacenters;
		/// <summary>
		/// The datacenters keyed by their managed object reference.
		/// </summary>
		public Dictionary<ManagedObjectReference, DatacenterEntity> Datacenters {
			get { return mDatacenters; }
		}

		/// <summary>
		/// Set by DiscoverNetwork, with entries only for datacenters that are healthy at that
		/// point.
		/// </summary>
		public Dictionary<ManagedObjectReference, VirtualNetwork> Networks {get; private set;}
		/// <summary>
		/// Set by DiscoverCustomFields, with entries only for datacenters whose stored
		/// configuration exists and loads without an exception.
		/// </summary>
		public Dictionary<ManagedObjectReference, DeploymentConfiguration> PrevConfigs {
			get; private set;
		}

		/// <summary>
		/// Only stores the clients; no inventory query runs until a Query method is called.
		/// </summary>
		public DatacenterRetriever(VimPortTypeClient vimService, VimSupportLib vimSupportLib, VimSoapService vimSoapService, SmsPortTypeClient sMSService) {
			mVimService = vimService;
			mVimSupportLib = vimSupportLib;
			mVimSoapService = vimSoapService;
			mSMSService = sMSService;
		}

		/// <summary>
		/// Gathers datacenters and eligible hosts only, with no datastores, VMs or datacenter
		/// filter; use QueryMasterDatacenterData for the full scan.
		/// </summary>
		public void QueryDC() {
			Log.LogInfo("QueryDC");
			var dcQuery = mVimSupportLib.getEntitiesByType("Datacenter", new string[] { "name" });

			// Create a dictionary of all datacenters with their names
			mDatacenters = dcQuery.ToDictionary(e => e.Key, e => new DatacenterEntity(e.Key, (string)e.Value["name"]));
			// A fresh collection, so hosts from an earlier query do not carry over.
			mHostInventory = new ObservableCollection<HostEntity>();
			// Get a list of hosts in each DC
			foreach (var dc in mDatacenters) {
				var hostQuery = mVimSupportLib.getEntitiesInContainerByType(dc.Key, "HostSystem", new string[] { "name", "datastore" });
				foreach (var host in hostQuery) {
					// Single throws if the name property is missing or appears more than once.
					var hostName = host.Value.Single(a => a.Key == "name").Value.ToString();
					Log.LogInfo("QueryDC get status fields for: " + hostName);
					// One extra property request per host for the status fields.
					var props = mVimSupportLib.GetDynamicPropertyDict(host.Key, new string[] { "overallStatus", "configStatus", "runtime.connectionState", "runtime.powerState", "runtime.inMaintenanceMode" });
					var overallStatus = (ManagedEntityStatus)props["overallStatus"];
					var configStatus = (ManagedEntityStatus)props["configStatus"];
					var connectionState = (HostSystemConnectionState)props["runtime.connectionState"];
					var powerState = (HostSystemPowerState)props["runtime.powerState"];
					var maintenance = (bool)props["runtime.inMaintenanceMode"];
					Log.LogInfo(string.Format("Host {0} overallStatus {1}, configStatus {2}, connectionState {3}, powerState {4}, inMaintenanceMode {5}", hostName, overallStatus, configStatus, connectionState, powerState, maintenance));

					// Status values are only logged; a host that is connected but powered off is
					// still added.
					if (connectionState == HostSystemConnectionState.notResponding || connectionState == HostSystemConnectionState.disconnected || maintenance) continue;
					mHostInventory.Add(new HostEntity(dc.Value, host.Key, hostName));
				}
			}
			Log.LogInfo("QueryDC Done");
		}

		/// <summary>
		/// An empty name leaves both the datacenters and the host inventory unchanged.
		/// </summary>
		private void FilterOutBySelectedDC(string selectedDatacenter) {
			if (mDatacenters == null) {
				Log.LogInfo("FilterOutBySelectedDC Nothing to filter");
			}
			if (selectedDatacenter != "") {
				// FirstOrDefault on a KeyValuePair yields a default pair with null Key and Value
				// when nothing matches, which the check below catches; if two datacenters share
				// the name, the first one enumerated is kept.
				var selected = mDatacenters.Where(dc => dc.Value.Name == selectedDatacenter).FirstOrDefault();

				if (selected.Key == null || selected.Value == null) {
					throw new Exception("No valid datacenter with name " + selectedDatacenter);
				}
				mDatacenters = new Dictionary<ManagedObjectReference, DatacenterEntity>();
				mDatacenters.Add(selected.Key, selected.Value);
				Log.LogInfo("FilterOutBySelectedDC filtered single DC: " + selectedDatacenter);

				// remove any host from different datacenter
				if (mHostInventory != null) {
					// Hosts are matched to the kept datacenter by name, not by reference.
					var hostsToRemove = mHostInventory.Where(a => a.Datacenter.Name != selectedDatacenter);

					// ToList takes a snapshot, because removing items while the lazy Where still
					// enumerates the collection would throw InvalidOperationException.
					foreach (var wrongHost in hostsToRemove.ToList()) {
						mHostInventory.Remove(wrongHost);
					}
				}
				Log.LogInfo("FilterOutBySelectedDC Done");
			}
		}

		/// <summary>
		/// This is where we find every Host and each object we care about on every Host.
		/// </summary>
		/// <param name="selectedDatacenter">selected datacenter to upgrade</param>
		public void QueryMasterDatacenterData(string selectedDatacenter = "") {
			Log.LogInfo("QueryMasterDatacenterData");
			// Reset before the datacenter query, so the inventory holds only hosts found by this
			// call.
			mHostInventory = new ObservableCollection<HostEntity>();

			var dcQuery = mVimSupportLib.getEntitiesByType("Datacenter", new string[] { "name" });
			mDatacenters = dcQuery.ToDictionary(e => e.Key, e => new DatacenterEntity(e.Key, (string)e.Value["name"]));
			Log.LogInfo(string.Format("QueryMasterDatacenterData DC found:{0}", mDatacenters.Count));
			// filter by selected values
			FilterOutBySelectedDC(selectedDatacenter);

			foreach (var dc in mDatacenters) {
				Log.LogInfo("QueryMasterDatacenterData ======");
				Log.LogInfo("QueryMasterDatacenterData get info for" + dc.Value.Name);
				// A failure for one datacenter marks only that entry unhealthy; hosts added before
				// the failure stay in the inventory.
				try {
					var hostQuery = mVimSupportLib.getEntitiesInContainerByType(dc.Key, "HostSystem", new string[] { "name", "datastore" });
					var dsQuery = mVimSupportLib.getEntitiesInContainerByType(dc.Key, "Datastore", new string[] { "info", "summary" });

					// In the template filter, a VM whose config is not a VirtualMachineConfigInfo
					// gives null, and null == false is false, so such VMs are left out along with
					// templates.
					var vmQuery = mVimSupportLib.getEntitiesInContainerByType(dc.Key, "VirtualMachine", new string[] { "name", "config" });
					// ignore any templates
					dc.Value.VirtualMachineNames = vmQuery.Where(vm => (vm.Value["config"] as VirtualMachineConfigInfo)?.template == false).Select(vm => (string)vm.Value["name"]).ToArray();

					foreach (var host in hostQuery) {
						var hostName = host.Value.Single(a => a.Key == "name").Value.ToString();
						Log.LogInfo("QueryMasterDatacenterData get status fields for: " + hostName);
						var props = mVimSupportLib.GetDynamicPropertyDict(
								host.Key,
								new string[] { "overallStatus", "configStatus", "runtime.connectionState", "runtime.powerState", "runtime.inMaintenanceMode" }
						);
						var overallStatus = (ManagedEntityStatus)props["overallStatus"];
						var configStatus = (ManagedEntityStatus)props["configStatus"];
						var connectionState = (HostSystemConnectionState)props["runtime.connectionState"];
						var powerState = (HostSystemPowerState)props["runtime.powerState"];
						var maintenance = (bool)props["runtime.inMaintenanceMode"];
						Log.LogInfo(string.Format(
								"Host {0} overallStatus {1}, configStatus {2}, connectionState {3}, powerState {4}, inMaintenanceMode {5}", hostName, overallStatus,
								configStatus, connectionState, powerState, maintenance));

						// Same exclusion rule as QueryDC; skipped hosts also get no datastores.
						if (connectionState == HostSystemConnectionState.notResponding || connectionState == HostSystemConnectionState.disconnected || maintenance) continue;
						mHostInventory.Add(new HostEntity(dc.Value, host.Key, hostName));

						//Find the datastores on this host
						var ds = host.Value.Single(a => a.Key == "datastore").Value as ManagedObjectReference[];
						foreach (var d in ds) {
							// Each datastore reference on the host is matched against every
							// datastore in the datacenter by its reference Value string.
							foreach (var hds in dsQuery) {
								//Add the datastore to the host's storage and pool configuration.
								var info = hds.Value["info"] as VmfsDatastoreInfo;
								var summary = hds.Value["summary"] as DatastoreSummary;
								if (d.Value == hds.Key.Value) {
									//If the disk isn't a vmfs disk or it isn't accessable, ignore it right away...
									if (info?.vmfs == null || summary?.accessible != true) continue;
									// Only VMFS datastores that report as accessible get this far.
									Log.LogInfo(string.Format("Datastore {0} is local: {1} freeSpace: {2}", info.vmfs.name, info.vmfs.local, summary.freeSpace));
									// Copies current free space from the summary onto the info
									// object that is stored below.
									info.freeSpace = summary.freeSpace;
									// The same info instance goes into both Storage and
									// PoolExpertConfig, so a change to its fields is visible
									// through both lists; Single throws if two hosts in the
									// inventory share this name.
									mHostInventory.Single(h => h.Name == hostName).Storage.Datastores.Add(info);
									mHostInventory.Single(h => h.Name == hostName).PoolExpertConfig.Datastores.Add(info);
								}
							}
						}
					}
				} catch (Exception e) {
					// Only the message is logged; the full exception is handed to MarkUnhealthy.
					Log.LogInfo("QueryMasterDatacenterData exception on getting info for datacenter " + dc.Value.Name + " " + e.Message);
					dc.Value.MarkUnhealthy(e);
				}
			}
			// Gather datastore uuids and then remove ones that are repeated
			var uuidCounts = new Dictionary<string, int>();
			// Counts how many hosts list each VMFS uuid, across every datacenter scanned.
			foreach (HostEntity host in mHostInventory) {
				foreach (VmfsDatastoreInfo vmfs in host.Storage.Datastores) {
					if (!uuidCounts.ContainsKey(vmfs.vmfs.uuid)) uuidCounts.Add(vmfs.vmfs.uuid, 0);
					uuidCounts[vmfs.vmfs.uuid] += 1;
				}
			}

			foreach (var host in mHostInventory) {
				foreach (var key in uuidCounts.Keys) {
					// A uuid seen on only one host is treated as local and kept. For example, uuid
					// A on hosts h1 and h2 counts 2 and is removed from both, while uuid B only on
					// h1 counts 1 and stays.
					if (uuidCounts[key] <= 1) continue;

					// This prunes only Storage.Datastores; PoolExpertConfig.Datastores keeps
					// shared datastores.
					var dup = host.Storage.Datastores.FirstOrDefault(d => d.vmfs.uuid.Equals(key));
					if (dup == null) continue;
					Log.LogInfo("QueryMasterDatacenterData remove shared datastore: " + dup.name);
					host.Storage.Datastores.Remove(dup);
				}
			}
		} // End of QueryMasterDatacenterData method

		/// <summary>
		/// Iterate over the datacenters, hosts, etc. and query the environment for various fields to set in the entites
		/// so they can be used xaml binding.
		/// </summary>
		public void QueryAdditionalInfo(string selectedDatacenter = "") {
			Log.LogInfo("QueryAdditionalInfo filter:" + selectedDatacenter);
			// Filtering again here also lets this run after QueryDC. It has to come first, because
			// DiscoverResources indexes mDatacenters by each host's datacenter.
			FilterOutBySelectedDC(selectedDatacenter);
			Log.LogInfo("QueryAdditionalInfo DiscoverHostVm");
			// Steps run in this order. An exception from DiscoverHostVm, DiscoverResources or
			// DiscoverSettings is not caught, so the steps after it do not run.
			DiscoverHostVm();

			Log.LogInfo("QueryAdditionalInfo DiscoverResources");
			DiscoverResources();

			Log.LogInfo("QueryAdditionalInfo DiscoverStorage");
			DiscoverStorage();

			Log.LogInfo("QueryAdditionalInfo DiscoverNetwork");
			DiscoverNetwork();

			Log.LogInfo("QueryAdditionalInfo DiscoverSettings");
			DiscoverSettings();

			Log.LogInfo("QueryAdditionalInfo DiscoverCustomFields");
			DiscoverCustomFields();

			Log.LogInfo("QueryAdditionalInfo Done");
		}

		private void DiscoverSettings() {
			// Try to load current settings
			foreach (var host in HostInventory) {
				host.SettingsManager = new HostSettingsManager(mVimService, mVimSupportLib, host.Reference, mVimSoapService, mSMSService);
				// Exceptions from the settings manager are not caught here and end
				// QueryAdditionalInfo.
				host.HostSettings = host.SettingsManager.GetHostSettings();
				Logging.PrintObject("Host " + host.Name + " settings", host.HostSettings);
			}
		}

		private void DiscoverHostVm() {
			// Save host API version
			foreach (var host in HostInventory) {
				host.HostVmManager = new HostVirtualMachineManager(mVimService, mVimSupportLib, host.Reference, mSMSService);
				// Version.Parse throws on an apiVersion string that is not dotted numbers, such as
				// a value with a suffix.
				host.ApiVersion = Version.Parse(host.HostVmManager.Product.apiVersion);
			}
		}

		/// <summary>
		/// Each Host knows about its own available resources.  Each Datacenter should have min num cpus and min ram size.
		/// 
		/// </summary>
		private void DiscoverResources() {
			foreach (var host in HostInventory) {
				host.ResourceManager = new HostResourceManager(mVimService, mVimSupportLib, host.Reference, mSMSService);
				ResourceAllocation res = host.ResourceManager.GetAvailableResources();
				host.AvailableResources = res;

				// Throws KeyNotFoundException if the host's datacenter was filtered out of
				// mDatacenters while the host stayed in the inventory.
				DatacenterEntity entity = mDatacenters[host.Datacenter.Reference];
				// The first host seeds a separate copy, so lowering the datacenter minimum never
				// changes that host's own allocation. Example: hosts with 8 CPUs and 64 RAM and
				// with 4 CPUs and 128 RAM give the datacenter 4 CPUs and 64 RAM.
				if (entity.AvailableResources == null) {
					entity.AvailableResources = new ResourceAllocation() {
						CpuCount = res.CpuCount,
						RamSize = res.RamSize
					};
				} else {
					// sharing the resource allocation bound - use min values among hosts in DC
					if (res.CpuCount < entity.AvailableResources.CpuCount) {
						entity.AvailableResources.CpuCount = res.CpuCount;
					}
					if (res.RamSize < entity.AvailableResources.RamSize) {
						entity.AvailableResources.RamSize = res.RamSize;
					}
				}
			}
		}

		/// <summary>
		/// For every host system in the inventory, add to it:
		/// Available Disks
		/// HostStorageManager object
		/// </summary>
		private void DiscoverStorage() {
			// Read once for all hosts; Rdm selects the RDM manager with the configured RdmMode,
			// and any other value selects VMFS.
			var storageType = Properties.Settings.Default.StorageType;
			foreach (var host in HostInventory) {
				try {
					HostStorageManager storageManager;
					switch (storageType) {
						case HostStorageType.Rdm:
							var rdmMode = Properties.Settings.Default.RdmMode;
							storageManager = new HostRdmStorageManager(mVimService, mVimSupportLib, host.Datacenter.Reference, host.Reference, rdmMode, mSMSService);

							break;
						default:
							storageManager = new HostVmfsStorageManager(mVimService, mVimSupportLib, host.Datacenter.Reference, host.Reference, mSMSService);

							break;
					}

					var availDisks = storageManager.QueryAvailableDisksForVmfs();
					host.Storage.AvailableDisks.AddRange(availDisks);
					host.PoolExpertConfig.AvailableDisks.AddRange(availDisks);
					// Assigned only after disk discovery succeeds; on failure the host keeps no
					// storage manager and its datacenter is marked unhealthy.
					host.StorageManager = storageManager;
				} catch (Exception e) {
					host.Datacenter.MarkUnhealthy(e);
				}
			}
		}

		private void DiscoverNetwork() {
			// Figure out which network addresses to use
			int maxHPC = -1;
			// saved value for later
			Dictionary<ManagedObjectReference, NetworkDiscovery> gisPerDC = new Dictionary<ManagedObjectReference, NetworkDiscovery>();
			foreach (var pair in Datacenters) {
				try {
					// Get a list of managed object references for the hosts in this DC
					var hosts = HostInventory.Where(e => e.Datacenter == pair.Value).ToArray();
					// A datacenter with no eligible hosts is marked unhealthy through the catch
					// below.
					if (hosts.Length == 0) throw new Exception(Properties.Resources.MSG_NO_HOSTS);

					// Add network related fields to each host
					foreach (var host in hosts) {
						var hostNetworking = host.Networking;

						// Get network information without blocking each host on a specific network - We don't know what they're looking for yet
						var netMgr = new HostNetworkManager(mVimService, mVimSupportLib, host.Reference, mSMSService);
						hostNetworking.HostPortGroups.AddRange(netMgr.GetHostPortGroups());
						hostNetworking.Switches.AddRange(netMgr.GetSwitches());
						hostNetworking.PhysicalNics.AddRange(netMgr.GetPhysicalNics());
						// Each switch binding lists the names of the port groups and physical NICs
						// whose Switch value equals the switch name.
						foreach (VirtualSwitch vSwitch in hostNetworking.Switches) {
							var attachedNics = hostNetworking.PhysicalNics.Where(n => vSwitch.Name.Equals(n.Switch));
							var attachedPortgroups = hostNetworking.HostPortGroups.Where(g => vSwitch.Name.Equals(g.Switch));
							VirtualSwitchBinding binding = new VirtualSwitchBinding() { SwitchName = vSwitch.Name };
							binding.PortGroups.AddRange(attachedPortgroups.Select(g => g.Name));
							binding.PhysicalNics.AddRange(attachedNics.Select(n => n.Name));
							hostNetworking.SwitchBindings.Add(binding);
						}

						host.NetworkManager = netMgr;
					}

					var netInfoSummary = new NetworkDiscovery(hosts);
					int hpc = netInfoSummary.GetNetLayout(out _);
					// The largest value over all datacenters is doubled and passed to
					// GetDefaultNetworks, so every datacenter's defaults come from one shared
					// figure. If no datacenter succeeds, -1 doubles to -2.
					if (hpc > maxHPC) {
						maxHPC = hpc;
					}

					gisPerDC.Add(pair.Key, netInfoSummary);
				} catch (Exception ex) {
					// mark unhealthy
					pair.Value.MarkUnhealthy(ex);
				}
			}
			// get more consistent defaults
			var defaultNets = NetworkDiscovery.GetDefaultNetworks(maxHPC * 2);
			Networks = new Dictionary<ManagedObjectReference, VirtualNetwork>();
			// Datacenters marked unhealthy here or by an earlier step get no Networks entry.
			foreach (var pair in Datacenters.Where(dc => dc.Value.Health.IsHealthy)) {
				var managementBaseName = Properties.Settings.Default.ManagementNetBaseName;
				var mirrorBaseName = Properties.Settings.Default.MirrorNetBaseName;
				var targetBaseName = Properties.Settings.Default.TargetNetBaseName;

				// Relies on every datacenter that is still healthy having reached the Add above,
				// since a failed one was marked unhealthy in the catch.
				var netInfo = gisPerDC[pair.Key];
				var dcCreate = netInfo.QueryCreateOptions(managementBaseName, mirrorBaseName, targetBaseName, defaultNets);
				Networks.Add(pair.Key, dcCreate);
			}
		}

		/// <summary>
		/// Try to read EvveVex settings from custom fields
		/// which are expected to be exists on each DC among with basic settings.
		/// </summary>
		private void DiscoverCustomFields() {
			// Rebuilt on each call; datacenters without a stored configuration have no entry.
			PrevConfigs = new Dictionary<ManagedObjectReference, DeploymentConfiguration>();
			foreach (var pair in Datacenters) {
				var customFieldsManager = new CustomFieldsManager(mVimService, mVimSupportLib, pair.Key, mSMSService);

				try {
					Log.LogInfo("DiscoverCustomFields for: " + pair.Value.Name);
					if (customFieldsManager.ConfigurationExists()) {
						var settingsAndVersion = customFieldsManager.LoadConfiguration();
						PrevConfigs.Add(pair.Key, settingsAndVersion);
					} else {
						Log.LogInfo("DiscoverCustomFields for: " + pair.Value.Name + " no configuration exist");
					}
				} catch (Exception e) {
					// A failed load is only logged as a warning and leaves the datacenter healthy.
					Log.LogWarning(pair.Value.Name + " UNABLE_LOAD_PREV_CONFIG: " + e);
				}

				// Assigned whether or not a configuration was found or loaded.
				pair.Value.CustomFieldsManager = customFieldsManager;
			}
		}
	}
}
