/*
 * Turns a host's raw disks into raw device mapping virtual disks. CreateVirtualDisks takes this
 * host's storage settings from the pool section by name and lists the host's available disks. It
 * resolves the datastore named by DsName through GetDsSummary and ensures a folder for the pointer
 * files exists via CreateDir. It then creates one device-backed disk per selected device, waiting
 * on each server task. DsName must be set before CreateVirtualDisks is called, and the mode given
 * at construction decides the disk type string.
 */
namespace vSphereVirtualSANWizard
{
    using EvveVex.SmartDeployment.Engine.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Vim25Api;
    using SmsPortTypeClient = EvveVex.Sms.SmsPortTypeClient;

    /// <summary>
    /// This class is responsible for performing LUNs discovery and creating RDMP virtual disks.
    /// </summary>
    public class HostRdmStorageManager : HostStorageManager
    {
        /// <summary>
        /// Hands the connection and target references to the base class and stores only the mode;
        /// DsName stays unset.
        /// </summary>
        public HostRdmStorageManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib, ManagedObjectReference datacenter, ManagedObjectReference host, RdmMode mode, SmsPortTypeClient smsService)
            : base(vimService, vimSupportLib, datacenter, host, smsService)
        {
            this.Mode = mode;
        }

        /// <summary>
        /// Selected RDM mode.
        /// </summary>
        public RdmMode Mode { get; set; }

        /// <summary>
        /// String value representing the selected disk type.
        /// </summary>
        public string VimDiskType { get { return HostRdmStorageManager.GetVimDiskType(this.Mode); } }

        /// <summary>
        /// String value representing the selected disk compatibility mode.
        /// </summary>
        public string VimDiskCompatibilityMode { get { return HostRdmStorageManager.GetVimDiskCompatibilityMode(this.Mode); } }

        /// <summary>
        /// Target datastore name to store RDM pointers.
        /// </summary>
        public string DsName { get; set; }

        /// <summary>
        /// see base class.
        /// </summary>
        public override string[] CreateVirtualDisks(string baseDiskName, PoolSettingConfigurationSection poolSection)
        {
            // Default settings are kept unless a key equals this host's Name; with several
            // matching keys the last one wins.
            HostStorageSettings storageSettings = new HostStorageSettings();

            foreach (var item in poolSection.HostStorageSettings)
            {
                if (item.Key == this.Name)
                {
                    storageSettings = item.Value;
                }
            }

            // Null and blank names are rejected separately: null gives ArgumentNullException,
            // whitespace-only gives a bare ArgumentException.
            if (baseDiskName == null)
            {
                throw new ArgumentNullException("baseDiskName");
            }
            if (string.IsNullOrWhiteSpace(baseDiskName))
            {
                throw new ArgumentException();
            }

            if (string.IsNullOrWhiteSpace(this.DsName))
            {
                throw new InvalidOperationException(Properties.Resources.MSG_RDM_VIRTUAL_DISK_DATASTORE_NOT_SET);
            }

            // Available disks are those that were detected as empty during the host querying loop (please see 'DeploymentJob::LoopHosts').
            HostScsiDisk[] disks = this.QueryAvailableDisksForVmfs();

            // Having no candidate disks is reported as a failed storage validation.
            if (disks == null || disks.Length == 0)
            {
                throw new InvalidOperationException(Properties.Resources.MSG_STORAGE_VALIDATION_FAILED);
            }

            DatastoreSummary ds = this.GetDsSummary();

            // For base name 'vm1' the pointer files go into folder 'vm1_disks' on the datastore.
            string rdmDir = baseDiskName + "_disks";
            this.CreateDir(ds, rdmDir);

            List<string> vdisks = new List<string>();
            List<string> deviceNames = new List<string>();
            // Selection is matched by display name, so devices sharing a display name are all
            // selected or all skipped.
            foreach (var item in storageSettings.StorageDevices)
            {
                if (item.IsSelected == true)
                {
                    deviceNames.Add(item.DisplayName);
                }
            }
            // i counts every available disk, including skipped ones, so file numbers can have
            // gaps: with disk 0 unselected and disk 1 selected, the only file is vm1_1.vmdk.
            for (int i = 0; i < disks.Length; i++)
            {

                if (!deviceNames.Contains(disks[i].displayName))
                {
                    Log.LogWarning("Device: " + disks[i].displayName + " is not selected");
                    continue;
                }

                // Datastore 'ds1', base 'vm1' and i = 2 give '[ds1] vm1_disks/vm1_2.vmdk'.
                string rdmVdisk = string.Format("[{0}] {1}/{2}_{3}.vmdk", ds.name, rdmDir, baseDiskName, i);
                // diskType follows Mode ('rdmp' physical, 'rdm' virtual); device is the host
                // device name, not the display name used for selection.
                DeviceBackedVirtualDiskSpec spec = new DeviceBackedVirtualDiskSpec()
                {
                    adapterType = "lsiLogic",
                    diskType = VimDiskType,
                    device = disks[i].deviceName
                };

                Logging.PrintObject("Creating disk '" + rdmVdisk + "':", spec);
                ManagedObjectReference task = this.VimService.CreateVirtualDisk_Task(this.ServiceContent.virtualDiskManager, rdmVdisk, this.Datacenter, spec);

                // A failure for one disk is logged and skipped so the rest are still attempted;
                // only an empty result aborts the call.
                try
                {
                    string result = this.VimSupportLib.WaitForTask(task);

                    // Any outcome other than the literal 'success' is rethrown with the returned
                    // text as message and handled by the catch below.
                    if (!"success".Equals(result))
                    {
                        throw new Exception(result);
                    }

                    Log.LogInfo("Disk '" + rdmVdisk + "' successfully created.");
                    vdisks.Add(rdmVdisk);
                }
                catch (Exception e)
                {
                    // TrimEnd strips every trailing period, including the one appended here, so
                    // the line ends without a period.
                    Log.LogWarning(("Attempt to create disk '" + rdmVdisk + "' failed: " + e.Message + ".").TrimEnd('.'));
                    Log.LogWarning("Skipping disk '" + rdmVdisk + "'.");
                }
            }

            // Throws only when not a single disk was created.
            if (vdisks.Count == 0)
            {
                throw new Exception(Properties.Resources.MSG_FAILED_TO_CREATE_RDM_VIRTUAL_DISKS);
            }
            else
            {
                // The count includes unselected devices as well as failed creations: 5 available
                // disks with 3 created logs 'Skipped 2 physical disks.'
                int skippedDisks = disks.Length - vdisks.Count;

                if (skippedDisks != 0)
                {
                    Log.LogWarning(string.Format("Skipped {0} physical disks.", skippedDisks));
                }
            }

            // Paths come back in the order the disks were created.
            return vdisks.ToArray();
        }

        /// <summary>
        /// Finds the datastore named DsName among those offered to virtual machines, ignoring case,
        /// and returns its summary only if it is accessible. SingleOrDefault throws if more than
        /// one datastore carries that name.
        /// </summary>
        private DatastoreSummary GetDsSummary()
        {
            var config = this.QueryConfigTarget();

            // A host that reports no datastores is treated like a missing name.
            VirtualMachineDatastoreInfo rdmDs = config.datastore == null
                ? null
                : config.datastore.SingleOrDefault(d => this.DsName.Equals(d.name, StringComparison.OrdinalIgnoreCase));

            if (rdmDs == null)
            {
                throw new InvalidOperationException(string.Format(Properties.Resources.MSG_DATASTORE_NOT_FOUND, this.DsName));
            }

            DatastoreSummary dsSummary = (DatastoreSummary)this.VimSupportLib.GetDynamicProperty(rdmDs.datastore.datastore, "summary");
            if (!dsSummary.accessible)
            {
                throw new InvalidOperationException(String.Format(Properties.Resources.MSG_DATASTORE_INACCESSIBLE, dsSummary.name));
            }

            return dsSummary;
        }

        /// <summary>
        /// Searches the datastore root for a folder matching dir, ignoring case, and creates the
        /// folder only when the search finds nothing. An existing folder is reused as is.
        /// </summary>
        private void CreateDir(DatastoreSummary ds, string dir)
        {
            ManagedObjectReference browser = this.VimSupportLib.GetMoRefProp(ds.datastore, "browser");

            HostDatastoreBrowserSearchSpec spec = new HostDatastoreBrowserSearchSpec
            {
                matchPattern = new string[] { dir },
                query = new FileQuery[] { new FolderFileQuery() },
                searchCaseInsensitive = true
            };

            // The path '[ds1]' addresses the root of datastore ds1.
            ManagedObjectReference task = this.VimService.SearchDatastore_Task(browser, "[" + ds.name + "]", spec);
            string result = this.VimSupportLib.WaitForTask(task);

            if (!"success".Equals(result))
            {
                throw new Exception(result);
            }

            // Sleeping after the search task has completed, so that the task result is available when it is read.
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(1));

            // The search result is read from the finished task's info.result; with no match its
            // file array is null or empty.
            var searchResults = (HostDatastoreBrowserSearchResults)this.VimSupportLib.GetDynamicProperty(task, "info.result");

            if (searchResults.file == null || searchResults.file.Length == 0)
            {
                // Parent folders are not created, which is enough because the folder sits directly
                // under the datastore root.
                this.VimService.MakeDirectory(this.ServiceContent.fileManager, "[" + ds.name + "] " + dir, this.Datacenter, false);
            }
        }

        /// <summary>
        /// Builds the map on every call; any mode outside the two mapped values falls back to the
        /// physical 'rdmp'.
        /// </summary>
        private static string GetVimDiskType(RdmMode mode)
        {
            Dictionary<vSphereVirtualSANWizard.RdmMode, string> modes = new Dictionary<vSphereVirtualSANWizard.RdmMode, string>()
            {
                { RdmMode.Physical, "rdmp" },
                { RdmMode.Virtual, "rdm" }
            };

            var retVal = modes.ContainsKey(mode) ? modes[mode] : modes[RdmMode.Physical];
            return retVal;
        }

        /// <summary>
        /// Same lookup for the compatibility mode: 'physicalMode' or 'virtualMode', defaulting to
        /// physical.
        /// </summary>
        private static string GetVimDiskCompatibilityMode(RdmMode mode)
        {
            Dictionary<vSphereVirtualSANWizard.RdmMode, string> modes = new Dictionary<vSphereVirtualSANWizard.RdmMode, string>()
            {
                { RdmMode.Physical, "physicalMode" },
                { RdmMode.Virtual, "virtualMode" }
            };

            var retVal = modes.ContainsKey(mode) ? modes[mode] : modes[RdmMode.Physical];
            return retVal;
        }
    }
}
