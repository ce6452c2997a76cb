/*
 * Wraps vSphere API calls for building virtual machines in one datacenter. The constructor
 * resolves the datacenter by name and reads its VM folder through VimSupportLib, and throws if the
 * datacenter is not found. The two spec builders turn dictionaries of devices into device specs
 * that add each device; disk specs also create the backing file. The host queries read the compute
 * resource's environment browser and ask it for the host's config target or default devices.
 * Static helpers build datastore path strings such as "[ds1] web/web.vmx".
 */
using System;
using System.Collections.Generic;
using Vim25Api;

namespace vSphereVirtualSANWizard
{
    public class VmMethods
    {
        private VimPortTypeClient mVimService;
        /// <summary>
        /// Set in the constructor, which throws rather than leave it null.
        /// </summary>
        public ManagedObjectReference mDcManagedObjectReference;
        /// <summary>
        /// The datacenter's vmFolder property, read once in the constructor and not checked for
        /// null.
        /// </summary>
        public ManagedObjectReference vmFolderMor;

        private VimSupportLib mVimSupportLib;

        public VmMethods(string dcName, VimPortTypeClient vimService, VimSupportLib vimSupportLib)
        {
            this.mVimService = vimService;
            this.mVimSupportLib = vimSupportLib;
            this.mDcManagedObjectReference = this.mVimSupportLib.GetDecendentMoRef(null, "Datacenter", dcName);

            // Throwing here keeps the vmFolder lookup from running against a null reference.
            if (this.mDcManagedObjectReference == null) throw new Exception("Datacenter not found.");

            this.vmFolderMor = (ManagedObjectReference)this.mVimSupportLib.GetMoRefProp(this.mDcManagedObjectReference, "vmFolder");
        }

        // Returns the Config spec for CD-ROM devices
        public List<VirtualDeviceConfigSpec> createCdromSpec(Dictionary<int, VirtualDevice> cdroms)
        {
            List<VirtualDeviceConfigSpec> deviceConfigSpec = new List<VirtualDeviceConfigSpec>();

            // Only the dictionary values are used and the keys are ignored; an empty dictionary
            // gives an empty list.
            foreach (KeyValuePair<int, VirtualDevice> entry in cdroms)
            {
                // operationSpecified must be true, or the XML serializer leaves operation out of
                // the request.
                VirtualDeviceConfigSpec cdDeviceSpec = new VirtualDeviceConfigSpec
                {
                    operation = VirtualDeviceConfigSpecOperation.add,  //VirtualDeviceConfigSpecOperation
                    operationSpecified = true,
                    device = entry.Value
                };

                deviceConfigSpec.Add(cdDeviceSpec);
            }

            return deviceConfigSpec;
        }

        // Returns the Config spec for virtual disk. 
        public List<VirtualDeviceConfigSpec> createVirtualDiskSpec(Dictionary<int, VirtualDisk> disks)
        {
            List<VirtualDeviceConfigSpec> deviceConfigSpec = new List<VirtualDeviceConfigSpec>();

            foreach (KeyValuePair<int, VirtualDisk> entry in disks)
            {
                // The create file operation asks the server to make the disk's backing file as
                // well as add the device.
                VirtualDeviceConfigSpec diskSpec = new VirtualDeviceConfigSpec
                {
                    fileOperation = VirtualDeviceConfigSpecFileOperation.create, //VirtualDeviceConfigSpecFileOperation
                    fileOperationSpecified = true,
                    operation = VirtualDeviceConfigSpecOperation.add, //VirtualDeviceConfigSpecOperation
                    operationSpecified = true,
                    device = entry.Value
                };

                deviceConfigSpec.Add(diskSpec);
            }

            return deviceConfigSpec;
        }

        // Get configTarget for the host.
        public ConfigTarget getConfigTargetForHost(ManagedObjectReference computeResMor, ManagedObjectReference hostMor)
        {
            // The same environment browser lookup is repeated in getDefaultDevices; hostMor
            // narrows each query to that host.
            ManagedObjectReference environmentBrowserMor = (ManagedObjectReference)this.mVimSupportLib.GetMoRefProp(computeResMor, "environmentBrowser");
            ConfigTarget configTarget = (ConfigTarget)this.mVimService.QueryConfigTarget(environmentBrowserMor, hostMor);

            if (configTarget == null)
            {
                throw new Exception("No ConfigTarget found in ComputeResource");
            }

            return configTarget;
        }

        // Query the default devices for this host.
        public VirtualDevice[] getDefaultDevices(ManagedObjectReference computeResMor, ManagedObjectReference hostMor)
        {
            ManagedObjectReference environmentBrowserMor = (ManagedObjectReference)this.mVimSupportLib.GetMoRefProp(computeResMor, "environmentBrowser");
            // A null key asks for the default configuration option.
            VirtualMachineConfigOption virtualMachineConfigOption = (VirtualMachineConfigOption)this.mVimService.QueryConfigOption(environmentBrowserMor, null, hostMor);
            VirtualDevice[] defaultDevice = null;
            if (virtualMachineConfigOption == null)
            {
                throw new Exception("No VirtualHardwareInfo found in ComputeResource");
            }
            // Both the missing option and the missing device list end in an exception, so callers
            // never receive null.
            defaultDevice = (VirtualDevice[])virtualMachineConfigOption.defaultDevice;
            if (defaultDevice == null)
            {
                throw new Exception("No Datastore found in ComputeResource");
            }
            return defaultDevice;
        }

        // Gets the volume name in the path
        public static string GetVolumeName(string volName)
        {
            string datastoreVolume = null;
            // Null and empty names both fall back to "[Local]"; "ds1" gives "[ds1]".
            if ((volName != null) && (volName.Length > 0))
            {
                datastoreVolume = "[" + volName + "]";
            }
            else
            {
                datastoreVolume = "[Local]";
            }

            return datastoreVolume;
        }

        // Gets the full vm path name
        public static string GetFullVmPath(string volName, string vmName)
        {
            // volName is expected already bracketed, as GetVolumeName returns it: "[ds1]" and
            // "web" give "[ds1] web/web.vmx".
            return volName + " " + vmName + "/" + vmName + ".vmx";
        }
    }
}
