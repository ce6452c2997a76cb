/*
 * Deploys one virtual machine onto an ESX host through the vSphere API, then hands the running VM
 * to guest-side setup. CreateVm runs the whole sequence in a fixed order. ConfigureHost prepares
 * iSCSI, optional disks, switches, port groups, VMkernel ports and advanced settings, then reboots
 * the host. ConfigureVirtualMachine builds the VM spec, creates the VM, sets auto-start, mounts an
 * unattend ISO and powers the VM on, lowering the CPU reservation if the host lacks capacity.
 * WaitPingReply then waits for a network reply, CD-ROM keys are written into Settings.Default, and
 * GuestOps takes over. Fields filled by earlier steps carry the datastore, the VM spec and the
 * disk paths to later steps, so the call order matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Workflow;
using vSphereVirtualSANWizard.Properties;
using Vim25Api;
using File = System.IO.File;

namespace vSphereVirtualSANWizard
{
	public class VMCreator
	{
		/// <summary>
		/// Filled in CreateVmConfigSpec once the named datastore is found accessible. The CD-ROM
		/// ISO backings, MountUnattendIso and GuestOps all use it.
		/// </summary>
		private ManagedObjectReference mDatastoreReference;
		/// <summary>
		/// Built by ConfigureVirtualMachine, or rebuilt with only name and files by
		/// GetVirtualMachine. WaitPingReply, SaveVmDevicesIdToSettings and CreateVm read its name
		/// and file path, so one of those two methods must run first.
		/// </summary>
		private VirtualMachineConfigSpec mVmConfigSpec;
		/// <summary>
		/// Stays null until ConfigureVirtualMachine creates it, and CreateVmConfigSpec dereferences
		/// it.
		/// </summary>
		private VmMethods mVmMethods;
		private VimPortTypeClient mVimService;
		private DeploymentTask mDeploymentTask;
		private DeploymentJob mDeploymentJob;
		private VimSupportLib mVimSupportLib;
		private VCenterLoginData mVCenterLoginData;
		/// <summary>
		/// Disk paths produced by ConfigureHost when pool auto-creation is on. Null means
		/// CreateVmConfigSpec adds no extra SCSI controllers or disks.
		/// </summary>
		private string[] _virtualDisks;

		private string InstallSessionName;
		private DeploymentConfiguration _config;

		/// <summary>
		/// True only when the host reboot call in ConfigureHost returns false. It keeps its default
		/// of false if that call never returns a value.
		/// </summary>
		public bool needRebootESX { get; private set; }

		public DeploymentJob DeploymentJob
		{
			get { return this.mDeploymentJob; }
		}

        /// <summary>
        /// Every progress update goes through here, so the shared DeploymentTask always carries the
        /// latest step name with a local long-time timestamp. A null or whitespace name becomes a
        /// generic label.
        /// </summary>
        public void SetTaskName(string name)
        {
            if (String.IsNullOrWhiteSpace(name))
                name = "General task";
            Log.LogInfo("VMCreator state for VM <" + this.mDeploymentTask.Server + ">: " + name);
            this.mDeploymentTask.Task = name;
            this.mDeploymentTask.Time = DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// Only stores its collaborators and makes no remote calls. The host, VM and datastore are
        /// resolved later from the job and the configuration.
        /// </summary>
        public VMCreator(VimPortTypeClient vimService, DeploymentTask deploymentTask, DeploymentJob deploymentJob, VimSupportLib vimSupportLib, VCenterLoginData vCenterLoginData, DeploymentConfiguration config, string installSessionName)
		{
			this.mVimService = vimService;
			this.mDeploymentTask = deploymentTask;
			this.mDeploymentJob = deploymentJob;
			this.mVimSupportLib = vimSupportLib;
			this.mVCenterLoginData = vCenterLoginData;
			_config = config;

			InstallSessionName = installSessionName;
		}

		// Create new VM via vSphere API
		public void CreateVm()
		{
			// Cleared before any host or VM work starts. Failures anywhere below propagate as
			// exceptions and leave it false.
			this.mDeploymentTask.Completed = false;

			// Host setup must come first, because it creates the port groups that the VM's NICs
			// name and fills _virtualDisks, which the VM spec reads.
			this.ConfigureHost();

			this.SetTaskName("Creating VM instance");
			ManagedObjectReference mor = this.ConfigureVirtualMachine();

			this.SetTaskName("Deploying operating system image");

			// Blocks for up to the configured timeout and throws if the VM never answers, so
			// device recording and guest operations never run for an unreachable machine.
			this.WaitPingReply();

			this.SaveVmDevicesIdToSettings(mor);

			// The full VM path comes from the spec built during creation, and the datastore
			// reference comes from CreateVmConfigSpec. Both must already be set.
			GuestOps g = new GuestOps( this.mDeploymentTask, this.mDeploymentJob, VmMethods.GetFullVmPath(this.mVmConfigSpec.files.vmPathName, this.mVmConfigSpec.name), this.mDatastoreReference, this.mVimService, this.mVimSupportLib, this.mVCenterLoginData, _config, InstallSessionName);
			g.ExecuteGuestOperations();

            SetTaskName(Resources.TaskCompleted);
        }

		/// <summary>
		/// Reads the VM's current hardware and, for every CD-ROM that still has a remote ATAPI
		/// backing, swaps in an ISO backing for the unattend image on the VM datastore. In a VM
		/// built here that is the second drive, because the first already holds the OS image. The
		/// changes are applied as one reconfigure task.
		/// </summary>
		private void MountUnattendIso(ManagedObjectReference vm)
		{
			VirtualMachineConfigInfo vmConfig = (VirtualMachineConfigInfo) this.mVimSupportLib.GetDynamicProperty(vm, "config");

			List<VirtualDeviceConfigSpec> vdConfigSpecList = new List<VirtualDeviceConfigSpec>();

			foreach (VirtualCdrom virtualDevice in vmConfig.hardware.device.OfType<VirtualCdrom>())
			{
				if (virtualDevice.backing is VirtualCdromRemoteAtapiBackingInfo)
				{
					// Path format example: datastore "ds1" with image path "iso/u.iso" gives
					// "[ds1]/iso/u.iso".
					virtualDevice.backing = new VirtualCdromIsoBackingInfo
											{
												datastore = this.mDatastoreReference,
												fileName = "[" + DeploymentJob.VmDatastoreName + "]/" + DeploymentJob.UnattendImagePath
											};

					vdConfigSpecList.Add(
						new VirtualDeviceConfigSpec
						{
							operation = VirtualDeviceConfigSpecOperation.edit,
							operationSpecified = true,
							device = virtualDevice
						}
					);
				}
			}

			// If no CD-ROM matched, the device change list is empty and the reconfigure task is
			// still sent.
			VirtualMachineConfigSpec vmSpec = new VirtualMachineConfigSpec()
											  {
												  deviceChange = vdConfigSpecList.ToArray()
											  };

			ManagedObjectReference taskMor = this.mVimService.ReconfigVM_Task(vm, vmSpec);
			try
			{
				// WaitForTask reports the task outcome as a string. Anything other than "success"
				// is turned into an exception that carries that text.
				string result = this.mVimSupportLib.WaitForTask(taskMor);
				if (!"success".Equals(result))
				{
					throw new Exception(result);
				}
			}
			catch (Exception e)
			{
				// The message is a prefix plus the full text of the caught exception, with any
				// trailing periods trimmed. The original exception is kept as the inner exception.
				var err = new Exception(("Mount ISO file operation failed. " + e + ".").TrimEnd('.'), e);
				Log.LogError(err);
				throw err;
			}
		}

		/// <summary>
		/// Pings the job's host name or address until it answers or the timeout runs out. Each ping
		/// waits up to 5 s and uses a 32-byte payload, TTL 64 and don't-fragment. Failed attempts
		/// are followed by a one-minute sleep. The elapsed time is only checked at the top of the
		/// loop, so the wait can overrun the timeout by up to one ping plus one sleep. For example,
		/// with a 600-second timeout there are roughly nine or ten attempts.
		/// </summary>
		public void WaitPingReply()
		{
			byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
			Ping pingService = new Ping();
			var po = new PingOptions(64, true);

			bool inside = false;
			var timer = Stopwatch.StartNew();
			while (!inside &&
				   timer.Elapsed < TimeSpan.FromSeconds(Settings.Default.VmWaitTimeout))
			{
				try
				{
					Log.LogInfo("Waiting until ping replies on VM " + this.mVmConfigSpec.name + ". Pinging " +
								this.mDeploymentJob.HostNameOrAddress + " ...");

					// The target is the job's HostNameOrAddress, while the log lines name the VM
					// from the spec.
					PingReply reply = pingService.Send(this.mDeploymentJob.HostNameOrAddress, 5000, buffer, po);

					if (reply != null)
					{
						// Any reply status other than Success counts as unreachable for this
						// round.
						inside = reply.Status == IPStatus.Success;
					}
					Log.LogInfo(string.Format("Waiting until ping replies on VM {0}: Reply.Status {1}", this.mVmConfigSpec.name, reply.Status));
				}
				catch (Exception e)
				{
					// Exceptions such as name resolution or ping failures are logged as ordinary
					// failed attempts, not rethrown, so the loop keeps trying until the timeout.
					Log.LogInfo("Waiting until ping replies on VM " + this.mVmConfigSpec.name + ": " + e.Message);
					inside = false;
				}
				if (!inside)
				{
					Log.LogInfo("Waiting until ping replies on VM " + this.mVmConfigSpec.name + ": Done");
					Thread.Sleep(TimeSpan.FromMinutes(1));
				}
			}
			timer.Stop();

			if (!inside)
			{
				Log.LogWarning(string.Format("Waiting until ping replies on VM {0}: FAILURE. Elapsed {1}. Exiting by timeout.", this.mVmConfigSpec.name, timer.Elapsed));
				// The message reports the configured timeout in seconds, not the measured elapsed
				// time.
				throw new Exception(String.Format("Could not reach machine {0}. Could not reach the instance in {1} seconds.", this.mVmConfigSpec.name, Settings.Default.VmWaitTimeout));
			}

			Log.LogInfo("Waiting until ping replies on VM " + this.mVmConfigSpec.name + ": Ping OK");
		}

		/// <summary>
		/// Records the keys of the first two CD-ROM drives, in the order the VM's device list
		/// returns them, into Settings.Default.CdRom1Key and CdRom2Key. A missing config is an
		/// error. Any further CD-ROMs are logged but not stored.
		/// </summary>
		private void SaveVmDevicesIdToSettings(ManagedObjectReference vmmor)
		{
			VirtualMachineConfigInfo vmConfig = (VirtualMachineConfigInfo) this.mVimSupportLib.GetDynamicProperty(vmmor, "config");

			if (vmConfig == null)
				throw new Exception("Cannot get configuration for virtual machine " + this.mVmConfigSpec.name);

			VirtualDevice[] devices = vmConfig.hardware.device;

			var cdromCounter = 0;
			foreach (var device in devices)
			{
				// Null entries in the device array are skipped and do not advance the CD-ROM
				// counter.
				if (device == null) continue;

				Log.LogInfo(String.Format("Device label: {0}; Device key: {1}", device.deviceInfo.label, device.key));

				if (device is VirtualCdrom)
				{
					// Example: CD-ROMs with keys 3000, 3001 and 3002 store 3000 and 3001. The
					// third only increments the counter.
					switch (cdromCounter)
					{
						case 0:
							Settings.Default.CdRom1Key = device.key;
							break;
						case 1:
							Settings.Default.CdRom2Key = device.key;
							break;
					}
					cdromCounter++;
				}
			}
		}

		// Build the virtual machine configuration specification
		private VirtualMachineConfigSpec CreateVmConfigSpec()
		{
			// Needs mVmMethods to be set already, and reads _virtualDisks from ConfigureHost.
			// Single throws unless exactly one target host matches the job's host name.
			var vmSection = _config.GetSection<VmConfigurationSection>();
			var osSection = _config.GetSection<GuestConfigurationSection>();
			var hostEntity = _config.TargetHosts.Single( a => a.Name == mDeploymentJob.Host );
			var resourceManager = hostEntity.ResourceManager;

			// The host's default device set is used for two things: the IDE controller for the
			// CD-ROMs and the highest existing key, which seeds new device keys.
			VirtualDevice[] defaultDevices = this.mVmMethods.getDefaultDevices(resourceManager.ComputeResource, hostEntity.Reference);
            VirtualMachineConfigSpec spec = new VirtualMachineConfigSpec();
            String volName = VmMethods.GetVolumeName(this.mDeploymentJob.VmDatastoreName);
            VirtualMachineFileInfo virtualMachineFileInfo = new VirtualMachineFileInfo();

            virtualMachineFileInfo.vmPathName = volName;

			// Every device added below takes the next value of this counter, so new keys are
			// unique and above all default keys. Example: a default maximum of 1000 gives the SAS
			// controller 1001, the CD-ROMs 1002 and 1003 and the system disk 1004, followed by
			// paravirtual controllers, extra disks and NICs.
			int scsiCtrlKey = defaultDevices.Max( d => d.key );

            spec.name = this.mDeploymentJob.VmName;
            spec.annotation = "Fabrikam SANsymphony Server for " + this.mDeploymentJob.Host;
            spec.cpuHotAddEnabled = false;
            spec.cpuHotAddEnabledSpecified = true;
            spec.cpuHotRemoveEnabled = false;
            spec.cpuHotRemoveEnabledSpecified = true;
            spec.latencySensitivity = new LatencySensitivity { level = LatencySensitivitySensitivityLevel.high };
            spec.flags = new VirtualMachineFlagInfo { htSharing = "internal" };
            spec.memoryHotAddEnabled = false;
            spec.memoryHotAddEnabledSpecified = true;
            // RamSize is in gigabytes and memoryMB in megabytes, so 16 becomes 16384. The same
            // amount is reserved and locked to the maximum.
            spec.memoryMB = vmSection.RamSize * 1024L;
            spec.memoryMBSpecified = true;
            spec.memoryReservationLockedToMax = true;
            spec.memoryReservationLockedToMaxSpecified = true;
            spec.memoryAllocation = new ResourceAllocationInfo
                                      {
                                          reservation = vmSection.RamSize * 1024L, 
                                          reservationSpecified = true, 
                                          shares = new SharesInfo { level = SharesLevel.high }
                                      };
            spec.numCPUs = vmSection.CpuCount;
            spec.numCPUsSpecified = true;
            spec.numCoresPerSocket = 1;
            spec.numCoresPerSocketSpecified = true;
			// The CPU reservation comes from the host's resource manager for the chosen CPU count.
			// ConfigureVirtualMachine lowers it later if power-on fails for lack of CPU capacity.
			spec.cpuAllocation = new ResourceAllocationInfo
			{
				reservation = resourceManager.GetCpuReservation(spec.numCPUs),
				reservationSpecified = true,
				shares = new SharesInfo { level = SharesLevel.high }
			};

			// VMware Tools time synchronization

			spec.tools = new ToolsConfigInfo
			{
				syncTimeWithHost = true,
				syncTimeWithHostSpecified = true
			};

            spec.files = virtualMachineFileInfo;
            // The guest id lookup takes the resolved hardware version, so the version must be set
            // first.
            spec.version = VirtualMachineExtension.GetVimValue(osSection.VmVersion);
            spec.guestId = VirtualMachineExtension.GetVimValue(osSection.VmGuestId, spec.version);

			// For Windows Server 2016 EFI has to be used and for older versions BIOS is preferred
			spec.firmware = "efi";

			// VM boot parameters
			spec.bootOptions = new VirtualMachineBootOptions()
			{
				bootDelay = 5000L,
				bootDelaySpecified = true,
				efiSecureBootEnabled = true,
				efiSecureBootEnabledSpecified = true,
				bootOrder = new VirtualMachineBootOptionsBootableDevice[]
				{
					new VirtualMachineBootOptionsBootableDiskDevice
					{
						// The disk entry's key of 0 is overwritten with the system disk's key once
						// that key is allocated below.
						deviceKey = 0
					},
					new VirtualMachineBootOptionsBootableCdromDevice()
				}
			};

            // Tries up to five times in total, 30 s apart, for a datastore that exists but is
            // inaccessible. That means four sleeps, about two minutes, before failing. A datastore
            // that is not listed at all fails on the first pass.
            int countAttempts = 0;
            int MAXCOUNTATTEMPTS = 5;

            // Verify that the data store does exists and is accessible
            while (true)
		    {
		        // The host's config target is fetched again on every pass, so each retry sees the
		        // datastore's current accessibility.
		        var configTarget = this.mVmMethods.getConfigTargetForHost(resourceManager.ComputeResource, hostEntity.Reference);

                // Matches the job's datastore name exactly and takes the first hit.
                var datastoreDatastore1 = configTarget.datastore.FirstOrDefault(ds => ds.datastore.name == this.mDeploymentJob.VmDatastoreName)?.datastore;
                if ( datastoreDatastore1 != null )
		        {
                    if (datastoreDatastore1.accessible)
                    {
                        this.mDatastoreReference = datastoreDatastore1.datastore;
                        break;
                    }
                    if ( (++countAttempts) < MAXCOUNTATTEMPTS )
                    {
                        Log.LogInfo( $"Datastore {this.mDeploymentJob.VmDatastoreName} is not accessible, retry {countAttempts} out of {MAXCOUNTATTEMPTS}" );
                        System.Threading.Thread.Sleep( 30000 );
                        continue;
                    }
		            Log.LogError("Datastore " + this.mDeploymentJob.VmDatastoreName + " is not accessible");
		            throw new Exception("Datastore " + this.mDeploymentJob.VmDatastoreName + " is not accessible");
		        }
                Log.LogError("Datastore " + this.mDeploymentJob.VmDatastoreName + " is not found");
                throw new Exception("Datastore " + this.mDeploymentJob.VmDatastoreName + " is not found");
            }

            // The LSI Logic SAS controller on bus 0 holds only the system disk. Paravirtual
            // controllers for extra disks use buses 1 to 3.
            int sasCtrlKey = ++scsiCtrlKey;
            VirtualDeviceConfigSpec scsiCtrlSpec = new VirtualDeviceConfigSpec();
            scsiCtrlSpec.operation = VirtualDeviceConfigSpecOperation.add;
            scsiCtrlSpec.operationSpecified = true;

			VirtualLsiLogicSASController scsiCtrl = new VirtualLsiLogicSASController() { busNumber = 0 };
            scsiCtrlSpec.device = scsiCtrl;
            scsiCtrl.key = sasCtrlKey;
            scsiCtrl.sharedBus = VirtualSCSISharing.noSharing;

            // Search for the existing IDE controller for the CD-ROM drives
            VirtualDevice ctrlDevice = null;
            // Takes the first default device whose runtime type name is VirtualIDEController. The
            // default device set must contain one, because both CD-ROMs below read its key.
            for (int i = 0; i < defaultDevices.Length; i++)
            {
                if (defaultDevices[i].GetType().Name.Equals("VirtualIDEController"))
                {
                    ctrlDevice = defaultDevices[i];
                    break;
                }
            }

            // Create the config specification for the OS image.
            // See http://www.vmware.com/support/developer/vc-sdk/visdk25pubs/ReferenceGuide/vim.vm.device.VirtualIDEController.html
            // for the controller's properties and method.
            Dictionary<int, VirtualDevice> virtualDeviceList = new Dictionary<int, VirtualDevice>();
            // Drive 0 on IDE unit 0 boots the OS installation image from the VM datastore.
            virtualDeviceList.Add(0, new VirtualCdrom
                                     {
                                         backing = new VirtualCdromIsoBackingInfo
                                                   {
                                                       datastore = this.mDatastoreReference,
                                                       fileName = "[" + this.mDeploymentJob.VmDatastoreName + "]/" + this.mDeploymentJob.OperatingSystemImagePath
                                                   },
                                         key = ++scsiCtrlKey,
                                         controllerKey = ctrlDevice.key,
                                         controllerKeySpecified = true,
                                         unitNumberSpecified = true,
                                         unitNumber = 0
                                     });

            // Drive 1 is created with a remote ATAPI backing and an empty device name.
            // MountUnattendIso later finds it by that backing type and points it at the unattend
            // ISO.
            virtualDeviceList.Add(1, new VirtualCdrom
            {
                backing = new VirtualCdromRemoteAtapiBackingInfo
                {
                    deviceName = string.Empty
                },
                key = ++scsiCtrlKey,
                controllerKey = ctrlDevice.key,
                controllerKeySpecified = true,
                unitNumberSpecified = true,
                unitNumber = 1
            });

            // The CD-ROM specs are built now, but they are placed last in the device change list.
            var cdromSpecList = this.mVmMethods.createCdromSpec(virtualDeviceList);

			Dictionary<int, VirtualDisk> virtualDiskSpecList = new Dictionary<int, VirtualDisk>();
			// This key is also written into the first boot-order entry, so the VM boots from this
			// disk before the CD-ROM.
			int diskKey = ++scsiCtrlKey;

			// The system disk sits on the SAS controller, unit 0, in independent persistent mode.
			// DiskSize is in gigabytes and the capacity in kilobytes, so 100 becomes 104857600.
			virtualDiskSpecList.Add( 0, new VirtualDisk()
			{
				key = diskKey,
				controllerKey = sasCtrlKey,
				unitNumber = 0,
				backing = new VirtualDiskFlatVer2BackingInfo
				{
					fileName = VmMethods.GetVolumeName(this.mDeploymentJob.VmDatastoreName),
					diskMode = "independent_persistent"
				},
				capacityInKB = vmSection.DiskSize * 1024L * 1024L,
				controllerKeySpecified = true,
				unitNumberSpecified = true
			} );
            // Changing the Virtual Machine OS Boot Order
            ((VirtualMachineBootOptionsBootableDiskDevice) spec.bootOptions.bootOrder[0]).deviceKey = diskKey;

            var virtualDiskSpecs = this.mVmMethods.createVirtualDiskSpec(virtualDiskSpecList);
            var paravirtualCtrlSpecs = new List<VirtualDeviceConfigSpec>();
            var rawDiskSpecs = new List<VirtualDeviceConfigSpec>();
            var vmConfigOptions = new List<OptionValue>();

            // Extra disks are added only when ConfigureHost produced paths. Each disk gets a
            // paravirtual SCSI controller slot.
            if (_virtualDisks != null && _virtualDisks.Length > 0)
            {
                // It can be a maximum of 4 Paravirtual SCSI controller in a Virtual Machine allowed
                // and maximum of 15 Disks with diff paths in a SCSI Controller
                var rdms = _virtualDisks.Take(45).ToArray();
                // Rounds up by groups of 15. Example: 20 paths gives (19 / 15) + 1 = 2
                // controllers, with paths 0–14 on the first and 15–19 on the second.
                var maxControllers = (rdms.Length - 1)/15 + 1;
                for (var i = 1; i <= maxControllers; i++)
                {
                    var spvc = new ParaVirtualSCSIController();
                    // Buses 1 to 3, because bus 0 belongs to the SAS controller.
                    spvc.busNumber = i;
                    spvc.key = ++scsiCtrlKey;
                    spvc.sharedBus = VirtualSCSISharing.noSharing;

                    var vendCtrlSpec = new VirtualDeviceConfigSpec
                    {
                        device = spvc,
                        operation = VirtualDeviceConfigSpecOperation.add,
                        operationSpecified = true
                    };

                    var hostRdmManager = hostEntity.StorageManager as HostRdmStorageManager;

                    // This is the first index into rdms for this controller, not a SCSI unit
                    // number. rdmUnitNumber restarts at 0 for each controller.
                    var unitNumber = (i - 1)*15;
                    var rdmUnitNumber = 0;
                    for (int j = unitNumber; j < rdms.Length && j < unitNumber + 15; j++, rdmUnitNumber++)
                    {
                        // Units run 0–6 and then 8–15, so a full controller of 15 disks ends at
                        // unit 15.
                        if (rdmUnitNumber == 7) rdmUnitNumber++;//skip slot 7, is reserved

                        VirtualDeviceFileBackingInfo backing;
                        // When the host storage manager is the raw-device-mapping kind, each path
                        // becomes an RDM with that manager's compatibility mode. Otherwise it is
                        // attached as a flat virtual disk file.
                        if (hostRdmManager != null)
                            backing = new VirtualDiskRawDiskMappingVer1BackingInfo
                                      {
                                          diskMode = "independent_persistent",
                                          compatibilityMode = hostRdmManager.VimDiskCompatibilityMode
                                      };
                        else
                            backing = new VirtualDiskFlatVer2BackingInfo
                                      {
                                          diskMode = "independent_persistent"
                                      };

                        backing.fileName = rdms[j];
                        var rdmDisk = new VirtualDisk
                        {
                            backing = backing,
                            controllerKey = spvc.key,
                            controllerKeySpecified = true,
                            key = ++scsiCtrlKey,
                            unitNumber = rdmUnitNumber,
                            unitNumberSpecified = true,
                            shares = new SharesInfo { level = SharesLevel.high }
                        };

                        var rdmDiskSpec = new VirtualDeviceConfigSpec
                        {
                            device = rdmDisk,
                            operation = VirtualDeviceConfigSpecOperation.add,
                            operationSpecified = true
                        };
                        // To avoid device busy or reservation conflict problems in VMware
                        if (hostRdmManager != null)
                        {
                            // Example key for the ninth disk on bus 1:
                            // "scsi1:8.ignoreDeviceInquiryCache". It is added only for RDM-backed
                            // disks.
                            vmConfigOptions.Add(new OptionValue()
                            {
                                key = $"scsi{spvc.busNumber}:{rdmDisk.unitNumber}.ignoreDeviceInquiryCache",
                                value = "TRUE"
                            });
                        }
                        rawDiskSpecs.Add(rdmDiskSpec);
                    }
                    // Controller specs are collected separately and placed before all extra disk
                    // specs when the device change list is assembled.
                    paravirtualCtrlSpecs.Add(vendCtrlSpec);
                }
            }

            var nicSpecs = new List<VirtualDeviceConfigSpec>();

            var netSection = _config.GetSection<NetConfigurationSection>();

            // Management port groups get E1000e adapters that are connected at power-on.
            // ConfigureVirtualMachine later reads the first E1000e's network name and MAC address
            // for the unattend image.
            var esxPortGroups = netSection.VirtualNetwork.PortGroups.Where(g=> g.GroupType == PortGroupType.Management).ToArray();
            foreach (var g in esxPortGroups)
            {
                var nicBacking = new VirtualE1000e
                {
                    addressType = "generated",
                    backing = new VirtualEthernetCardNetworkBackingInfo
                    {
                        deviceName = g.Name
                    },
                    connectable = new VirtualDeviceConnectInfo
                    {
                        connected = true,
                        startConnected = true
                    },
                    key = ++scsiCtrlKey
                };

                var nicSpec = new VirtualDeviceConfigSpec
                              {
                                  operation = VirtualDeviceConfigSpecOperation.add,
                                  operationSpecified = true,
                                  device = nicBacking
                              };

                nicSpecs.Add(nicSpec);
            }

            var dataPortGroups = netSection.VirtualNetwork.PortGroups.Where(g => g.GroupType != PortGroupType.Management).ToArray();
            // The ethernet index for the option keys continues after the management adapters.
            // Example: one management group, then a data group with PortsPerGroup 2 and one with
            // no Compatibility, gives keys ethernet1, ethernet2 and ethernet3.
            var startIndex = esxPortGroups.Length;
            foreach (var g in dataPortGroups)
            {
                // A missing Compatibility or PortsPerGroup means one adapter for that group.
                for (int i = 0; i < (g.Compatibility?.PortsPerGroup ?? 1); i++)
                {
                    // Data adapters are vmxnet3 and start disconnected, with interrupt coalescing
                    // disabled through the option added below.
                    var nicBacking = new VirtualVmxnet3
                    {
                        addressType = "generated",
                        backing = new VirtualEthernetCardNetworkBackingInfo
                        {
                            deviceName = g.Name
                        },
                        connectable = new VirtualDeviceConnectInfo
                                      {
                                          connected = false,
                                          startConnected = false
                                      },
                        key = ++scsiCtrlKey
                    };

                    var nicSpec = new VirtualDeviceConfigSpec
                    {
                        operation = VirtualDeviceConfigSpecOperation.add,
                        operationSpecified = true,
                        device = nicBacking
                    };

                    nicSpecs.Add(nicSpec);

                    vmConfigOptions.Add(new OptionValue
                    {
                        key = $"ethernet{startIndex++}.coalescingScheme",
                        value = "disabled"
                    });
                }
            }

            // Disable VM snapshots
            vmConfigOptions.Add(new OptionValue
            {
                key = "snapshot.maxSnapshots",
                value = "0"
            });
            // Disable time sync API to enable native VMXNet3 paravirtual driver functionality
            vmConfigOptions.Add(new OptionValue
            {
                key = "time.synchronize.allow",
                value = "FALSE"
            });

            // Collects the per-disk inquiry cache options, the per-adapter coalescing options and
            // the two VM-wide options above.
            spec.extraConfig = vmConfigOptions.ToArray();


            // Device order: SAS controller, system disk, paravirtual controllers, extra disks,
            // NICs, then CD-ROMs.
            var deviceChanges = new List<VirtualDeviceConfigSpec>();
            deviceChanges.Add(scsiCtrlSpec);
            deviceChanges.AddRange(virtualDiskSpecs);

            // Paravirtual controllers and their disks are added together, and only when both lists
            // are non-empty.
            if (paravirtualCtrlSpecs.Count > 0 && rawDiskSpecs.Count > 0)
            {
                deviceChanges.AddRange(paravirtualCtrlSpecs);
                deviceChanges.AddRange(rawDiskSpecs);
            }

            deviceChanges.AddRange(nicSpecs);
            deviceChanges.AddRange(cdromSpecList);

            spec.deviceChange = deviceChanges.ToArray();
			return spec;
		}

		public ManagedObjectReference ConfigureVirtualMachine()
		{
            // VmMethods must be created before CreateVmConfigSpec, which calls it for default
            // devices, the config target and device specs. Single requires exactly one matching
            // target host.
            var host = _config.TargetHosts.Single( a => a.Name == mDeploymentJob.Host );
			this.mVmMethods = new VmMethods(host.Datacenter.Name, mVimService, mVimSupportLib);
			this.mVmConfigSpec = CreateVmConfigSpec();

			var computeResource = host.ResourceManager.ResourcePool;

			// Creates the VM in the datacenter's VM folder, in the host's resource pool, on that
			// specific host.
			ManagedObjectReference mor = this.mVimService.CreateVM_Task(this.mVmMethods.vmFolderMor, this.mVmConfigSpec, computeResource, host.Reference);

			// Any task result other than "success" aborts with the result text.
			string result = this.mVimSupportLib.WaitForTask(mor);
			Log.LogInfo("Creating VM " + this.mVmConfigSpec.name + " result: " + result);
			if (!"success".Equals(result))
			{
				throw new Exception("VM " + this.mVmConfigSpec.name + " could not be created. Result message: " + result);
			}

			ManagedObjectReference taskInfo;
			var sw = Stopwatch.StartNew();
			// Polls the finished task for the created VM reference for up to 60 s. There is no
			// delay between calls.
			do
			{
				taskInfo = this.mVimSupportLib.GetManagedObjectFromTask(mor);
			} while (taskInfo == null && sw.Elapsed < TimeSpan.FromSeconds(60));

			if (taskInfo == null)
			{
				throw new Exception("VM " + this.mVmConfigSpec.name + " not found.");
			}

            SetTaskName("Configuring auto-start/auto-stop behavior");
            // Auto-start is enabled on the host before this VM is added to the auto-start
            // configuration.
            host.HostVmManager.EnableAutoStart();
            host.HostVmManager.ConfigureVmAutoStart(taskInfo);

            // Build the unattended image for the management network adapter
            VirtualMachineConfigInfo vmConfig = (VirtualMachineConfigInfo) this.mVimSupportLib.GetDynamicProperty(taskInfo, "config");
            // First throws if the VM has no E1000e adapter, which happens when no management port
            // group is configured.
            VirtualE1000e e = vmConfig.hardware.device.OfType<VirtualE1000e>().First();

            String nicName = ((VirtualEthernetCardNetworkBackingInfo) e.backing).deviceName;
            // Example: "00:50:56:aa:bb:cc" becomes "00-50-56-aa-bb-cc".
            String mac = e.macAddress.Replace(':', '-');

            // The unattend image must be built and placed on the datastore before MountUnattendIso
            // points the second CD-ROM at it.
            var unattender = new UnattendCreator(this.mVimSupportLib, this, _config);
            unattender.DeployUnattendedImage(nicName, mac);

		    this.SetTaskName("Mounting unattend ISO image");
		    this.MountUnattendIso(taskInfo);

		    this.SetTaskName("Power On Virtual Machine");

		    // reconfigCount counts CPU reservation reductions, at most nine because it starts at 1
		    // and must stay below 10. powerAttempts allows two retries for other failures. Their
		    // sum minus one is the attempt number shown in the log.
		    var reconfigCount = 1;
		    var powerAttempts = 1;
		    var reservation = mVmConfigSpec.cpuAllocation.reservation;

		    while (true)
		    {
		        try
		        {
		            VirtualMachinePowerState state =
		                (VirtualMachinePowerState) mVimSupportLib.GetDynamicProperty(taskInfo, "runtime.powerState");
		            // A VM that is already running counts as success, so a retry after a power-on
		            // that actually succeeded does not fail.
		            if (state == VirtualMachinePowerState.poweredOn)
		            {
		                Log.LogInfo("Powering VM " + mVmConfigSpec.name + ": already powered on");
		            }
		            else
		            {
		                ManagedObjectReference taskMor = mVimService.PowerOnVM_Task(taskInfo, host.Reference);
		                string powerResult = mVimSupportLib.WaitForTask(taskMor);
		                Log.LogInfo("Powering VM " + mVmConfigSpec.name + " result: " + powerResult);
		                if (!"success".Equals(powerResult))
		                {
		                    throw new Exception("VM " + mVmConfigSpec.name + " cannot be powered on. Result message: " +
		                                        powerResult);
		                }
		            }
		            break;
		        }
		        catch (Exception e2)
		        {
		            Log.LogWarning( $"Attempt {(reconfigCount + powerAttempts - 1)} to power on VM \'{mVmConfigSpec.name}\' failed: {e2.Message}" );

                    // Only a CPU capacity fault stored under the "fault" key of the exception's
                    // Data leads to a lower reservation. After nine reductions, these faults fall
                    // through to the ordinary retry branch.
                    if (e2.Data.Contains("fault") && 
                        ( e2.Data["fault"] is InsufficientCpuResourcesFault || e2.Data["fault"] is InsufficientHostCpuCapacityFault || e2.Data["fault"] is InsufficientPerCpuCapacity ) &&
                        reconfigCount < 10 )
		            {
		                Thread.Sleep(5000);
                        reconfigCount++;

		                // Each reduction keeps three quarters with integer division. Example from
		                // 8000: 6000, 4500, 3375, 2531, 1898, 1423, 1067, 800, 600.
		                reservation = reservation*3/4;
		                Log.LogWarning( $"Reconfiguring CPU for VM \'{mVmConfigSpec.name}\' with reservation {reservation}" );
                        
                        VirtualMachineConfigSpec spec = new VirtualMachineConfigSpec
		                {
		                    cpuAllocation = new ResourceAllocationInfo
		                    {
		                        reservation = reservation,
		                        reservationSpecified = true,
		                        shares = new SharesInfo { level = SharesLevel.high }
		                    }
		                };                        
		                // A failed reconfigure is only logged. The loop still retries power-on
		                // with whatever reservation the VM actually has.
		                try
                        {			                
		                    ManagedObjectReference taskMor = mVimService.ReconfigVM_Task(taskInfo, spec);
		                    string reconfigResult = mVimSupportLib.WaitForTask(taskMor);
		                    Log.LogInfo("Reconfiguring VM " + mVmConfigSpec.name + " result: " + reconfigResult);
		                    if (!"success".Equals(reconfigResult))
		                    {
		                        throw new Exception("VM " + mVmConfigSpec.name +
		                                            " cannot be reconfigured. Result message: " + reconfigResult);
		                    }
		                }
		                catch (Exception ex)
		                {
		                    Log.LogInfo( "Reconfig VM " + mVmConfigSpec.name + " failed. " + ex.ToString() );
		                }
		            }
		            else if (powerAttempts < 3)
		            {
		                // Non-CPU failures get two retries 5 s apart. After that, the original
		                // exception is rethrown.
		                Thread.Sleep(5000);
                        powerAttempts++;
		            }
		            else
		                throw;
		        }
            }

            return taskInfo;
		}

		/// <summary>
		/// Takes the first VM under the host whose name starts with the given text, so a shorter
		/// prefix can match a different VM. First throws if none match. It replaces mVmConfigSpec
		/// with only the name and file info, which lets the members that read only those two values
		/// work on an existing VM.
		/// </summary>
		public ManagedObjectReference GetVirtualMachine(string name)
		{
		    var host = _config.TargetHosts.Single( a => a.Name == mDeploymentJob.Host );
			var names = mVimSupportLib.getEntitiesInContainerByType(host.Reference, "VirtualMachine", new string[] { "name" });
			var vmmorTemp = names.Where( entity => entity.Value["name"].ToString().StartsWith( name ) ).Select( p => p.Key ).First();

			mVmConfigSpec = new VirtualMachineConfigSpec();
			VirtualMachineConfigInfo vmConfig = (VirtualMachineConfigInfo) mVimSupportLib.GetDynamicProperty(vmmorTemp, "config");
			mVmConfigSpec.name = vmConfig.name;
			mVmConfigSpec.files = vmConfig.files;
			
			return vmmorTemp;
		}

		/// <summary>
		/// Configures the host server for the creation of a new virtual machine
		/// </summary>
		private void ConfigureHost()
		{
            // Runs in order: storage, network, advanced settings, then a host reboot. The later VM
            // spec depends on the port groups and disk paths created here.
            string name = this.mDeploymentJob.VmName;
            var host = _config.TargetHosts.Single( a => a.Name == mDeploymentJob.Host );
            // portIndex picks this host's entry in each VMkernel port group's HostPorts list.
            var portIndex = this.mDeploymentTask.DeploymentJob.PortIndex;
            var vmSection = _config.GetSection<VmConfigurationSection>();

            this.SetTaskName("Configuring storage");

            var hostStorage = host.StorageManager;
            Log.LogInfo("Adding Software iSCSI Adapter on host " + host.Name);
            // The software iSCSI adapter is enabled whether or not disks are auto-created.
            hostStorage.EnableSoftwareiScsi();

            // When pool auto-creation is off, storage is neither validated nor created,
            // _virtualDisks stays null, and the VM gets only its system disk.
            if (vmSection.AutoCreatePool)
            {
                Log.LogInfo("Validating storage configuration for virtual machine " + name + " on host " + host.Name);
                if (!hostStorage.Validate())
                {
                    throw new InvalidOperationException(Resources.MSG_STORAGE_VALIDATION_FAILED);
                }

                Log.LogInfo("Creating disks for virtual machine " + name + " on host " + host.Name);

                var rdmStorageManager = hostStorage as HostRdmStorageManager;
                // An RDM storage manager is given the target datastore name before it creates
                // disks.
                if (rdmStorageManager != null)
                    rdmStorageManager.DsName = host.Storage.TargetDatastore.name;

                // The returned paths become the extra disks attached in CreateVmConfigSpec.
                _virtualDisks = hostStorage.CreateVirtualDisks(name, _config.GetSection<PoolSettingConfigurationSection>());
            }
            else
            {
                Log.LogInfo("Skipping storage configuration for virtual machine " + name + " on host " + host.Name);
            }

            this.SetTaskName("Configuring network");
            var hostNetwork = host.NetworkManager;

            Log.LogInfo("Configuring network on host " + host.Name);
            // Existing switch names are compared case-insensitively. Only missing switches are
            // created and given physical adapters; existing switches are left as they are.
            var switches = hostNetwork.GetSwitches().Select(s => s.Name).ToArray();

            foreach (VirtualSwitch vSwitch in host.Networking.Switches)
            {
                if (!switches.Contains(vSwitch.Name, StringComparer.OrdinalIgnoreCase))
                {
                    Log.LogInfo("Creating standard switch " + vSwitch.Name + " on host " + host.Name);
                    hostNetwork.CreateSwitch(vSwitch);

                    // Each newly created switch must have exactly one binding in the host's
                    // networking data, or Single throws.
                    var binding = host.Networking.SwitchBindings.Single(b => b.SwitchName.Equals(vSwitch.Name, StringComparison.OrdinalIgnoreCase));

                    Log.LogInfo("Adding physical adapters to " + vSwitch.Name + " switch on host " + host.Name);
                    hostNetwork.AddPhysicalNic(vSwitch.Name, binding.PhysicalNics.ToArray());
                }
            }
            
            var netsSection = _config.GetSection<NetConfigurationSection>();

            // Every configured port group is created on the one switch binding that lists it. Zero
            // or several matching bindings make Single throw.
            foreach (var group in netsSection.VirtualNetwork.PortGroups)
            {
                var binding = host.Networking.SwitchBindings
                    .Single(b => b.PortGroups.Contains(group.Name, StringComparer.OrdinalIgnoreCase));

                Log.LogInfo($"Creating port group {group.Name} [{binding.SwitchName}] on host {host.Name}");
                hostNetwork.CreateNetwork( group, binding.SwitchName, host.Name );
                Log.LogInfo($"Creating port group {group.Name} [{binding.SwitchName}] on host {host.Name} Done");
            }

            // Only ExtendedVmPortGroup entries get a VMkernel port. The address is taken at
            // portIndex, so each such group's HostPorts needs an entry at that index.
            var groups = netsSection.VirtualNetwork.PortGroups.OfType<ExtendedVmPortGroup>();
            foreach (var group in groups)
            {
                Log.LogInfo("Adding VMkernel Port to " + group.Name + " port group on host " + host.Name);
                Log.LogInfo($"HOSTNAME:-> {host.Name}, Expert Initiator IPs: {@group.HostPorts[portIndex]}");
                hostNetwork.AddPort(group, group.HostPorts[portIndex]);
            }

            SetTaskName("Configuring advanced settings");

            Log.LogInfo($"Setting maximum I/O block size to {512L} on host {host.Name}");
            // Each advanced setting runs through SafeRunner.Run with its own log level. The
            // obsolete rule removals use Info, the reboot uses Error, and the rest use Warning.
            SafeRunner.Run(() => host.SettingsManager.SetDiskMaxIoSize(), SafeRunnerLogLevel.Warning);

            Log.LogInfo("Removing obsolete SATP rule for Fabrikam vDisks - ALUA - RoundRobin on host " + host.Name);
            SafeRunner.Run(() => host.SettingsManager.RemoveRoundRobinRuleNoIops(), SafeRunnerLogLevel.Info);
            SafeRunner.Run(() => host.SettingsManager.RemoveRoundRobinRuleIops10(), SafeRunnerLogLevel.Info);

            Log.LogInfo("Adding SATP rule for Fabrikam vDisks - ALUA - RoundRobin on host " + host.Name);
            SafeRunner.Run(() => host.SettingsManager.SetRoundRobinRuleOnRetryErrors(), SafeRunnerLogLevel.Warning);

            Log.LogInfo("Disabling ATS heartbeat on host " + host.Name);
            SafeRunner.Run(() => host.SettingsManager.DisableAtsHeartbeat(), SafeRunnerLogLevel.Warning);

            Log.LogInfo("Setting power performance policy to High on host " + host.Name);
            SafeRunner.Run(() => host.SettingsManager.SetHighPerformancePowerPolicy(), SafeRunnerLogLevel.Warning);

            bool adapterParameterChanged = false;

            Log.LogInfo("Configuring time synchronization on host " + host.Name);
            SafeRunner.Run(() => host.SettingsManager.ConfigureTimeSync(vmSection.NtpServer), SafeRunnerLogLevel.Warning);

            this.SetTaskName("Rebooting host");
            Log.LogInfo("Rebooting host " + host.Name);
            SafeRunner.Run(() =>
            {
                // needRebootESX records whether the host still needs a reboot, which is the case
                // when Reboot returns false.
                var rebootResult = host.SettingsManager.Reboot(adapterParameterChanged);
                this.needRebootESX = !rebootResult;

                Log.LogInfo($"this.needRebootESX: {this.needRebootESX} {host.Name}");
            }, SafeRunnerLogLevel.Error);

            Log.LogInfo($"outer this.needRebootESX: {this.needRebootESX} {host.Name}");
		}

        /// <summary>
        /// Collects the distinct physical adapter names behind the switches that carry Mirror or
        /// Target port groups, using the host's entry in the network configuration. Groups with no
        /// switch binding are skipped. First throws if the host has no network entry.
        /// </summary>
        private IList<string> GetiSCSIAdapters(HostEntity host)
        {
            var portGroupConfig = _config.GetSection<NetConfigurationSection>();
            var targetPorts = portGroupConfig.VirtualNetwork.PortGroups.Where(
                port => port.GroupType == PortGroupType.Mirror || port.GroupType == PortGroupType.Target).ToList();
            var hostNetwork = portGroupConfig.Hosts.First( hNet=> hNet.Parent.Name == host.Name);
            var ifaceNames = (from port in targetPorts
                              select hostNetwork.SwitchBindings.FirstOrDefault( nswitch => nswitch.PortGroups.Any( port2 => port2 == port.Name) )
                                 into swtch where swtch != null select swtch.PhysicalNics).SelectMany( f=> f ).Distinct().ToList();
            return ifaceNames;
        }
    }
}
