namespace vSphereVirtualSANWizard
{
    using EvveVex.SmartDeployment.Engine.Common;
    using System;
    using System.Threading;
    using Vim25Api;
    using SmsPortTypeClient = EvveVex.Sms.SmsPortTypeClient;
    using System.Linq;
    using System.Collections.Generic;

    public class HostVmfsStorageManager : HostStorageManager
    {
        private static readonly object CreationSync = new object();

        public HostVmfsStorageManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib, ManagedObjectReference datacenter, ManagedObjectReference host, SmsPortTypeClient smsService)
            : base(vimService, vimSupportLib, datacenter, host, smsService)
        {
        }

        public override string[] CreateVirtualDisks(string baseDiskName, PoolSettingConfigurationSection poolSection)
        {
            // Datastore creation is issued synchronously per disk; the returned references
            // identify the new datastores and are matched to config-target entries by their Value
            // below.
            ManagedObjectReference[] datastores = this.CreateDatastores(baseDiskName, poolSection);

            // Wait the disks and datastores to refresh.
            Thread.Sleep(TimeSpan.FromSeconds(20));

            ConfigTarget configTarget = this.QueryConfigTarget();
            List<string> disks = new List<string>();

            // Create a virtual disk of the same size as its container datastore, for each datastore.
            for (var i = 0; i < datastores.Length; i++)
            {
                // Single throws if the refreshed config target does not yet list the new
                // datastore, or lists it twice; the preceding wait is what gives the host time to
                // report it.
                var dsInfo = configTarget.datastore.Single(d => d.datastore.datastore.Value.Equals(datastores[i].Value));
                // The index i follows the datastore array, so file names stay contiguous even when
                // unselected disks were skipped; e.g. base "vsan" gives "vsan_0.vmdk",
                // "vsan_1.vmdk".
                var vmdkPath = string.Format("[{0}] /{1}_{2}.vmdk", dsInfo.datastore.name, baseDiskName, i);

                this.CreateVirtualDisk(vmdkPath, datastores[i]);
                disks.Add(vmdkPath);
            }

            return disks.ToArray();
        }

        /// <summary>
        /// Creates one preallocated disk filling the datastore, retrying up to 10 times only while
        /// the server reports NoDiskSpace, refreshing free space between attempts.
        /// </summary>
        private void CreateVirtualDisk(string name, ManagedObjectReference datastore)
        {
            // Some datatore metrics may reflect wrongly the existing free space ('summary' property), so the creation task should be retried.
            // Retries parameters:
            //   - Initial disk space determination before first attempt.
            //   - Wait time between retries.
            //   - Number of retries.
            //   - Decrease free-space in each retry (in case 'NoDiskSpace' error was returned).
            for (int attempt = 0; attempt < 10; attempt++)
            {
                // Determine the maximal allowed disk size for the virtual disk.
                DatastoreSummary dsSummary = (DatastoreSummary)this.VimSupportLib.GetDynamicProperty(datastore, "summary");

                // An inaccessible datastore is not retried; the loop ends with this exception on
                // the first check.
                if (!dsSummary.accessible)
                {
                    throw new InvalidOperationException(String.Format(Properties.Resources.MSG_DATASTORE_INACCESSIBLE, dsSummary.name));
                }

                VmfsDatastoreInfo vmfsDsInfo = (VmfsDatastoreInfo)this.VimSupportLib.GetDynamicProperty(datastore, "info");

                // Both values are bytes, so the smaller is divided down to KB; e.g. 100 GiB free
                // gives 104857600 KB before the 5% cut.
                long diskCapacityKB = Math.Min(dsSummary.freeSpace, vmfsDsInfo.maxVirtualDiskCapacity) / 1024;

                // Decrease the maximal allowed disk size by 5% in order to cover for the file-system overheads.
                diskCapacityKB = (long)(diskCapacityKB * 0.95);

                // Declared outside the branch so the reduced capacity from attempt 2 onward is
                // used in the same spec.
                FileBackedVirtualDiskSpec spec;

                // From the third attempt on, the disk size is reduced by a growing multiple of the datastore block size.
                // If it fails even then, we'll let the server outcome decide.
                if (attempt > 1)
                {
                    // blockSize is already in KB; the older blockSizeMb field is converted, e.g. 1
                    // MB becomes 1024 KB.
                    int dsBlockSize = vmfsDsInfo.vmfs.blockSizeSpecified ? vmfsDsInfo.vmfs.blockSize : vmfsDsInfo.vmfs.blockSizeMb * 1024;
                    // The reduction doubles each attempt: 4, 8, 16 ... blocks; with 1024 KB blocks
                    // attempt 2 removes 4096 KB and attempt 9 removes 524288 KB. It is applied to
                    // a freshly read capacity, not accumulated.
                    diskCapacityKB -= (long)Math.Pow(2, attempt - 2) * 4 * dsBlockSize;

                    // Notify the next attempt.
                    Log.LogInfo(string.Format("Disk '{0}' capacity reduced to {1} KB.", name, diskCapacityKB));
                }

                spec = new FileBackedVirtualDiskSpec
                {
                    adapterType = "lsiLogic",
                    diskType = "preallocated",
                    capacityKb = diskCapacityKB
                };

                // The same datastore must not be used for creating multiple disks concurrently.
                // Therefore we are using 'lock' to guarantee that no other thread would attempt to create a disk until this operation has completed.
                // The download of 'datastore.summary' property does not wait for the lock to be released this is done by intent, because we must not
                // halt this thread until we are informed that one of the disks on this datastore was created.
                lock (CreationSync)
                {
                    // Logged inside the lock so the spec and summary lines of concurrent creators
                    // do not interleave.
                    Logging.PrintObject("Creating disk '" + name + "':", spec);
                    Logging.PrintObject("Datastore '" + dsSummary.name + "' summary:", dsSummary);

                    // Start creating disks on the target ESX host.
                    ManagedObjectReference task = this.VimService.CreateVirtualDisk_Task(this.ServiceContent.virtualDiskManager, name, this.Datacenter, spec);

                    // A non-success task result is rethrown as a plain Exception, which carries no
                    // "fault" entry and so is never retried.
                    try
                    {
                        string result = this.VimSupportLib.WaitForTask(task);

                        if (!"success".Equals(result))
                        {
                            throw new Exception(result);
                        }

                        Log.LogInfo("Disk '" + name + "' successfully created.");
                        // Returning here leaves the loop; a later refresh is only reached after a
                        // handled NoDiskSpace failure.
                        return;
                    }
                    catch (Exception e)
                    {
                        // Log the error and wait for the next iteration.
                        Log.LogWarning(string.Format("Attempt {0} of {1} to create disk '{2}' failed: {3}.",
                                                     attempt + 1, 10, name, e.Message).TrimEnd('.'));

                        // Retry only on 'NoDiskSpace' errors.
                        if (!(e.Data.Contains("fault") && e.Data["fault"] is NoDiskSpace && attempt < 9))
                        {
                            // Also ends the last attempt (attempt 9), so the final NoDiskSpace
                            // error reaches the caller instead of the method returning silently.
                            throw;
                        }
                    }
                }

                // Refresh datastore usage before starting another attempt.
                Log.LogInfo("Refreshing '" + dsSummary.name + "' free-space and capacity values.");
                // Runs outside the lock so other threads may create disks while this one waits for
                // refreshed usage.
                this.VimService.RefreshDatastore(datastore);
                Thread.Sleep(TimeSpan.FromSeconds(20));
            }
        }

        /// <summary>
        /// Creates VMFS datastores over multiple disks given by 'baseVolumeName'.
        /// </summary>
        /// <param name="baseVolumeName">Datastore's base name (the actual datastore name shall be 'baseVolumeName_{disk number}').</param>
        private ManagedObjectReference[] CreateDatastores(string baseVolumeName, PoolSettingConfigurationSection poolSection)
        {
            // Defaults to empty settings when this host has no entry, in which case no device is
            // selected and every disk is skipped.
            HostStorageSettings storageSettings = new HostStorageSettings();

            foreach (var item in poolSection.HostStorageSettings)
            {
               
                // If several entries share this host name, the last one wins.
                if (item.Key == this.Name)
                {
                    storageSettings = item.Value;
                }
            }
            


            if (baseVolumeName == null)
            {
                throw new ArgumentNullException("baseVolumeName");
            }
            if (string.IsNullOrWhiteSpace(baseVolumeName))
            {
                throw new ArgumentException();
            }

            Log.LogInfo("Creating datastores on " + this.Host.Value + ".");

            // Available disks are those that were detected as empty during the host querying loop (please see 'DeploymentJob::LoopHosts').
            Log.LogInfo("Query available disks for VMFS on " + this.Host.Value + ".");
            // Throws when the host reports no usable disks, even before selection is applied.
            HostScsiDisk[] disks = this.QueryAvailableDisksForVmfs();

            if (disks == null || disks.Length == 0)
            {
                throw new InvalidOperationException(Properties.Resources.MSG_STORAGE_VALIDATION_FAILED);
            }

            Log.LogInfo(string.Format("{0} available disks found on {1}.", disks.Length, this.Host.Value));

            // Get maximum VMFS major version supported by this host.
            HostCapability caps = (HostCapability)this.VimSupportLib.GetDynamicProperty(this.Host, "capability");
            // Max throws if the host reports no supported VMFS versions.
            int vmfsMajorVersion = caps.supportedVmfsMajorVersion.Max();

            List<ManagedObjectReference> tasks = new List<ManagedObjectReference>();

            List<string> devicePaths = new List<string>();

            foreach (var item in storageSettings.StorageDevices)
            {
                if (item.IsSelected == true)
                {
                    devicePaths.Add(item.DevicePath);
                }
            }


            // Create a datastore for each disk.
            for (var i = 0; i < disks.Length; i++)
            {
                // Selection is matched on device path; here i still counts every available disk,
                // so datastore suffixes can have gaps, e.g. "vsan_0" and "vsan_2".
                if (!devicePaths.Contains(disks[i].devicePath))
                {
                    Log.LogWarning("Device: " + disks[i].devicePath + " is not selected");
                    continue;
                }


                string devicePath = disks[i].devicePath;
                Log.LogInfo(this.Host.Value + ": query datastore create options for " + devicePath + ".");

                VmfsDatastoreOption[] dsOptions = this.VimService.QueryVmfsDatastoreCreateOptions(this.DatastoreSystem, disks[i].devicePath, vmfsMajorVersion);
                // Only the first create option offered by the host is used.
                VmfsDatastoreCreateSpec createOptions = (VmfsDatastoreCreateSpec)dsOptions[0].spec;

                createOptions.vmfs.volumeName = string.Format("{0}_{1}", baseVolumeName, i);
                Logging.PrintObject("Create spec (VMFS) for " + devicePath + ":", createOptions.vmfs);

                // Create the actual datastore.
                Log.LogInfo("Creating datastore on " + devicePath + ".");
                // The call returns the new datastore reference, which is collected in place of a
                // task despite the list's name.
                ManagedObjectReference dsTask = this.VimService.CreateVmfsDatastore(this.DatastoreSystem, createOptions);

                Log.LogInfo("Datastore '" + createOptions.vmfs.volumeName + "' successfully created on " + devicePath + ".");

                tasks.Add(dsTask);
            }

            // May be empty when nothing was selected; the caller then creates no disks.
            return tasks.ToArray();
        }
    }
}
