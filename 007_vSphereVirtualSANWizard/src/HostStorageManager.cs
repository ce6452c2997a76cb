/*
 * Storage operations for one host within a datacenter: finding disks free for VMFS, turning on the
 * software iSCSI adapter, adding send targets, rescanning, and creating vVol datastores from
 * storage containers listed by the SMS service. The datastore and storage system references are
 * read from the host on first use and cached, while the iSCSI methods re-read storageDeviceInfo on
 * each call so they see adapters added by earlier steps. Targets go only to iSCSI adapters present
 * when AddiScsiTargets runs, so EnableSoftwareiScsi comes first for the software adapter to
 * receive them, with rescans after. Subclasses supply CreateVirtualDisks.
 */
using EvveVex.SmartDeployment.Engine.Common;
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using vSphereVirtualSANWizard.PBM;
using Vim25Api;
using System.Text.RegularExpressions;

namespace vSphereVirtualSANWizard
{
	public abstract class HostStorageManager : HostManager
	{
		/// <summary>
		/// Model string matched, ignoring case, to pick the software iSCSI adapter from the host's
		/// adapter list.
		/// </summary>
		const string SoftwareiSCSIModel = "iSCSI Software Adapter";
		private ManagedObjectReference _datastoreSystem;
		private ManagedObjectReference _storageSystem;

		protected HostStorageManager(
			VimPortTypeClient vimService,
			VimSupportLib vimSupportLib,
			ManagedObjectReference datacenter,
			ManagedObjectReference host,
			EvveVex.Sms.SmsPortTypeClient smsService) : base(vimService, vimSupportLib, host, smsService)
		{
			if (datacenter == null)
				throw new ArgumentNullException(nameof(datacenter));

			Datacenter = datacenter;
		}

		public ManagedObjectReference Datacenter { get; }

		public ManagedObjectReference DatastoreSystem
		{
			get
			{
				if (_datastoreSystem == null)
					_datastoreSystem = VimSupportLib.GetMoRefProp(Host, "configManager.datastoreSystem");

				return _datastoreSystem;
			}
		}

		public ManagedObjectReference StorageSystem
		{
			get
			{
				if (_storageSystem == null)
					_storageSystem = VimSupportLib.GetMoRefProp(Host, "configManager.storageSystem");

				return _storageSystem;
			}
		}

		/// <summary>
		/// True only when at least one disk is free for VMFS once protocol endpoints are filtered
		/// out.
		/// </summary>
		public virtual bool Validate()
		{
			HostScsiDisk[] disks = QueryAvailableDisksForVmfs();
			if (disks.Length == 0)
				return false;

			return true;
		}

		public HostScsiDisk[] QueryAvailableDisksForVmfs()
		{
			// No datastore is passed; protocol endpoint devices are dropped from the result.
			HostScsiDisk[] disks = VimService.QueryAvailableDisksForVmfs(DatastoreSystem, null);

			return disks.Where(d => !d.protocolEndpoint).ToArray();
		}

		public void EnableSoftwareiScsi()
		{
			VimService.UpdateSoftwareInternetScsiEnabled(StorageSystem, true);

			// Refreshing makes the device info read below include the adapter that was just
			// enabled.
			VimService.RefreshStorageSystem(StorageSystem);

			var storageDeviceInfo = (HostStorageDeviceInfo)VimSupportLib.GetDynamicProperty(StorageSystem, "storageDeviceInfo");
			// Single throws unless exactly one iSCSI adapter has the software model.
			var hba = storageDeviceInfo
				.hostBusAdapter
				.OfType<HostInternetScsiHba>()
				.Single(a => SoftwareiSCSIModel.Equals(a.model, StringComparison.OrdinalIgnoreCase));

			var paramValue = new HostInternetScsiHbaParamValue
			{
				key = "DelayedAck",
				value = false
			};

			// Sets DelayedAck to false on that adapter's device, passing null for the target-set
			// argument.
			VimService.UpdateInternetScsiAdvancedOptions(StorageSystem, hba.device, null, new[] { paramValue });
		}

		public string[] GetiScsiHbaName()
		{
			var storageDeviceInfo = (HostStorageDeviceInfo)VimSupportLib.GetDynamicProperty(StorageSystem, "storageDeviceInfo");
			var iScsiHbAs = storageDeviceInfo.hostBusAdapter.OfType<HostInternetScsiHba>();

			HostFibreChannelHba[] fcList = new HostFibreChannelHba[0];
			// Each iSCSI adapter contributes its iSCSI name; entries of the second list would
			// contribute names formatted by ToWorldWideName.
			var iScsiHbaList = iScsiHbAs
				.Select(a => a.iScsiName)
				.Concat(fcList.Select(a => ToWorldWideName((ulong)a.portWorldWideName)));

			return iScsiHbaList.ToArray();
		}

		public void AddiScsiTargets(IPAddress[] targets)
		{
			if (targets == null)
				throw new ArgumentNullException(nameof(targets));

			Log.LogInfo("Adding iSCSI targets (" + string.Join(", ", targets.AsEnumerable()) + ") to host '" + Host.Value + "'.");
			var storageDeviceInfo = (HostStorageDeviceInfo)VimSupportLib.GetDynamicProperty(StorageSystem, "storageDeviceInfo");
			var iScsiHbAs = storageDeviceInfo.hostBusAdapter.OfType<HostInternetScsiHba>();

			// Every iSCSI adapter gets the full target list as send targets, one entry per IP
			// string; an empty array still makes one call per adapter.
			foreach (var hba in iScsiHbAs)
			{
				Log.LogInfo("Adding iSCSI SEND targets to HBA '" + hba.device + "' on host '" + Host.Value + "'.");
				VimService.AddInternetScsiSendTargets(StorageSystem,
					hba.device,
					targets
						.Select(ip => new HostInternetScsiHbaSendTarget { address = ip.ToString() })
						.ToArray());
			}
		}

		public void RescaniScsiHba()
		{
			Log.LogInfo("Rescan iSCSI HBA.");
			var storageDeviceInfo = (HostStorageDeviceInfo)VimSupportLib.GetDynamicProperty(StorageSystem, "storageDeviceInfo");
			var iScsiHbAs = storageDeviceInfo.hostBusAdapter.OfType<HostInternetScsiHba>();

			// One rescan task per iSCSI adapter, run in parallel; WaitAll blocks until all finish,
			// returns at once when there are none, and raises an AggregateException if any rescan
			// fails.
			Task[] tasks = iScsiHbAs
				.Select(hba => Task.Run(() =>
				{
					Log.LogInfo("Rescan '" + hba.device + "'.");
					VimService.RescanHba(StorageSystem, hba.device);
				}))
				.ToArray();

			Task.WaitAll(tasks);
		}

		public void RescanStorage()
		{
			Log.LogInfo("Rescan all HBAs.");
			// Adapters are rescanned before VMFS so the VMFS rescan sees devices the adapter
			// rescan found.
			VimService.RescanAllHba(StorageSystem);

			Log.LogInfo("Rescan VMFS.");
			VimService.RescanVmfs(StorageSystem);
		}

		public bool CreateDatastoreForVvol(string ourGroupId, bool isPrevConfig)
		{
			// True once any vVol datastore is created; errors are logged and end the loop rather
			// than thrown, so a later failure can still return true.
			bool result = false;
			try
			{
				Log.LogInfo("CreateDatastoreForVvol() ourGroupId:" + ourGroupId);
				var vimSessionId = VimSupportLib.VimSessionId;
				SmsProxy smsProxy = new SmsProxy(SMSService, vimSessionId);

				var storageManager = smsProxy.QueryStorageManager();
				var containerResult = smsProxy.QueryStorageContainer(storageManager);

				if (containerResult.storageContainer == null || !containerResult.storageContainer.Any())
				{
					Log.LogInfo("CreateDatastoreForVvol() No containers found to mount");
					return false;
				}
				foreach (var container in containerResult.storageContainer)
				{
					Log.LogInfo("CreateDatastoreForVvol() Creating Datastore for: " + container.name + " " + container.uuid);
					Log.LogInfo("CreateDatastoreForVvol() arrayIds: " + string.Join(", ", container.arrayId));
					// A container is ours when any of its array IDs contains ourGroupId, ignoring
					// case; others are skipped.
					if (!container.arrayId.Any(arrayId => arrayId.IndexOf(ourGroupId, StringComparison.OrdinalIgnoreCase) >= 0))
					{
						Log.LogInfo("CreateDatastoreForVvol() Creating Datastore for: " + container.name + " " + container.uuid + " Skipped not our array");
						continue;
					}
					try
					{
						// Name example: container "SC-Gold" becomes datastore "DS-Gold"; a name
						// without the leading "SC-" just gets "DS-" in front.
						var result1 = VimService.CreateVvolDatastore(DatastoreSystem, new HostDatastoreSystemVvolDatastoreSpec()
						{
							name = "DS-" + Regex.Replace(container.name, "^SC-", ""),
							scId = container.uuid
						});

						Log.LogInfo("CreateDatastoreForVvol() Creating Datastore for: " + container.name + " " + container.uuid + " Done " + result1?.Value);
						result = true;
					}
					catch (Exception ex)
					{
						// With isPrevConfig a failed create is treated as already done and the
						// loop goes on; otherwise the rethrow reaches the outer catch and the
						// remaining containers are skipped.
						if (isPrevConfig)
						{
							Log.LogInfo("CreateDatastoreForVvol() Datastore was configured previously. " + ex.Message);
						}
						else
						{
							throw;
						}
					}
				}
				Log.LogInfo("CreateDatastoreForVvol() Done");

			}
			catch (Exception ex)
			{
				// Every error ends here, so callers learn of failure only through the return
				// value.
				Log.LogInfo("CreateDatastoreForVvol() Error " + ex.Message + " " + ex.StackTrace);
			}
			return result;
		}

		protected ConfigTarget QueryConfigTarget()
		{
			// The host's parent compute resource owns the environment browser, which is queried
			// for this host's config target.
			ManagedObjectReference computeResource = VimSupportLib.GetMoRefProp(Host, "parent");
			ManagedObjectReference environmentBrowser = VimSupportLib.GetMoRefProp(computeResource, "environmentBrowser");
			ConfigTarget configTarget = VimService.QueryConfigTarget(environmentBrowser, Host);
			return configTarget;
		}

		public abstract string[] CreateVirtualDisks(string baseDiskName, PoolSettingConfigurationSection poolSection);

		/// <summary>
		/// Formats a 64-bit WWN as eight dash-separated hex bytes, most significant first. Example:
		/// 0x2000001122334455 gives "20-00-00-11-22-33-44-55".
		/// </summary>
		private static string ToWorldWideName(ulong wwn)
		{
			StringBuilder wwnBuilder = new StringBuilder(25);
			for (int i = 0; i < 8; i++)
			{
				// Each pass takes the top byte, then shifts the next one up; the trailing dash
				// left after the eighth byte is removed below.
				byte value = (byte)(wwn >> 56);
				wwn <<= 8;

				wwnBuilder.AppendFormat("{0:X2}{1}", value, '-');
			}

			wwnBuilder.Remove(wwnBuilder.Length - 1, 1);

			return wwnBuilder.ToString();
		}
	}
}
