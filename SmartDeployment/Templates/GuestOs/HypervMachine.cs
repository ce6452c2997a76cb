/*
 * Callers open the service with Connect and dispose of it themselves; each method then works
 * through that one service. Create adds the machine's devices one resource at a time, and every
 * drive hangs on the same SCSI controller at the next free address. AddStorage fills a drive in
 * two steps: it adds an empty drive, then adds media that points at a file. Start finds the
 * machine again by the id that Create returned.
 */
using System.Linq;
using System.Net;
using EvveVex.Integrations.Common.Core;
using EvveVex.Integrations.Common.Management;
using EvveVex.Integrations.Common.Management.root.virtualization.v2;

namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// Builds and starts a generation 2 VM on a Hyper-V host through part 002's virtualization management (WMI):
    /// one SCSI controller holding the system disk, the boot image and pass-through disks, and one network adapter.
    /// </summary>
    internal static class HypervMachine
    {
        /// <summary>
        /// The host's virtualization management as the given account; null for this machine as the caller.
        /// </summary>
        public static VirtualizationManagementService Connect(string host, NetworkCredential credential)
        {
            // The password is handed to the service as a SecureString; with no credential only the
            // host name is passed.
            return credential == null ? new VirtualizationManagementService(host) : new VirtualizationManagementService(host, credential.UserName, credential.Password.ToSecureString());
        }

        /// <summary>
        /// Creates the VM with its devices; returns its id (the computer system's Name).
        /// </summary>
        public static string Create(VirtualizationManagementService vms, string name, int cpuCount, long ramSizeMb, string dataRoot,
            string systemDisk, string image, string[] passThroughDisks, string switchName)
        {
            // The returned Name, not the display name, is what Start and the resource calls later
            // use to address this machine.
            var vm = vms.CreateVirtualMachine(name, cpuCount, (int)ramSizeMb, dataRoot, false);
            var controller = vms.AddVirtualMachineResource(vm.Name, new[] { vms.GetDefaultObjectFromPool<Msvm_ResourceAllocationSettingData>(ResourceSubType.SyntheticSCSIController) }).First();
            // Addresses count up in order: with a system disk and two pass-through disks they are
            // 0, 1 for the image, 2 and 3; without a system disk the image takes 0.
            var address = 0;
            if (systemDisk != null)
            {
                AddStorage(vms, vm.Name, controller, address++, ResourceSubType.SyntheticDiskDrive, ResourceSubType.VirtualHardDisk, systemDisk);
            }
            AddStorage(vms, vm.Name, controller, address++, ResourceSubType.SyntheticDVDDrive, ResourceSubType.VirtualCD_DVDDisk, image);
            foreach (var disk in passThroughDisks)
            {
                // A pass-through drive takes the host disk path directly as its resource, with no
                // separate media object as AddStorage adds.
                var drive = vms.GetDefaultObjectFromPool<Msvm_ResourceAllocationSettingData>(ResourceSubType.PhysicalDiskDrive);
                drive.Parent = controller.Path;
                drive.AddressOnParent = (address++).ToString();
                drive.HostResource = new[] { disk };
                vms.AddVirtualMachineResource(vm.Name, new[] { drive });
            }
            var adapter = vms.GetDefaultObjectFromPool<Msvm_SyntheticEthernetPortSettingData>(ResourceSubType.SyntheticEthernetPort);
            adapter.ElementName = switchName;
            var port = vms.AddVirtualMachineResource(vm.Name, new[] { adapter }).First();
            // The switch name is escaped for the query; First throws when the host has no switch
            // of that name.
            var virtualSwitch = vms.GetInstances<Msvm_VirtualEthernetSwitch>($@"ElementName=""{ManagementService.EscapeParam(switchName)}""").First();
            // The connection's parent is the port just added, so it can only be built after that
            // port exists.
            var connection = vms.GetDefaultObjectFromPool<Msvm_EthernetPortAllocationSettingData>(ResourceSubType.EthernetConnection);
            connection.Parent = port.Path;
            connection.HostResource = new[] { virtualSwitch.Path };
            vms.AddVirtualMachineResource(vm.Name, new[] { connection });
            return vm.Name;
        }

        public static void Start(VirtualizationManagementService vms, string id)
        {
            var vm = vms.GetInstances<Msvm_ComputerSystem>($@"Name=""{ManagementService.EscapeParam(id)}""").First();
            vms.RequestElementStateChange(vm, ElementRequestedState.Enabled);
        }

        private static void AddStorage(VirtualizationManagementService vms, string vmName, CIM_ResourceAllocationSettingData controller, int address,
            string driveType, string mediaType, string file)
        {
            var drive = vms.GetDefaultObjectFromPool<Msvm_ResourceAllocationSettingData>(driveType);
            drive.Parent = controller.Path;
            drive.AddressOnParent = address.ToString();
            // The drive must be added first, because the media's Parent is the added drive's path.
            var added = vms.AddVirtualMachineResource(vmName, new[] { drive }).First();
            var media = vms.GetDefaultObjectFromPool<Msvm_StorageAllocationSettingData>(mediaType);
            media.Parent = added.Path;
            media.HostResource = new[] { file };
            vms.AddVirtualMachineResource(vmName, new[] { media });
        }
    }
}
