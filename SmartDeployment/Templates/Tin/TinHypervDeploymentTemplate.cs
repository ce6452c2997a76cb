/*
 * Deploys the TIN VM on this machine's Hyper-V, with each step opening and disposing of its own
 * VirtualizationManagementService. PrepareEnvironment makes sure DataRoot exists. Query then
 * offers the ISO files at its top level as images and the names of the virtual switches as
 * networks. The VM's files go in a folder named after the VM inside DataRoot. The id returned at
 * creation is what StartVirtualMachine later starts.
 */
using System;
using System.IO;
using System.Linq;
using EvveVex.Integrations.Common.Management;
using EvveVex.Integrations.Common.Management.root.virtualization.v2;
using EvveVex.SmartDeployment.Templates.GuestOs;

namespace EvveVex.SmartDeployment.Templates.Tin
{
    /// <summary>
    /// A TIN deployment on this machine's Hyper-V: the images are the ISO files in DataRoot, where the VM's
    /// files go too.
    /// </summary>
    public class TinHypervDeploymentConfiguration : TinDeploymentConfiguration<TinHypervDeploymentConfiguration>
    {
        /// <summary>
        /// By default, a TIN folder under the common application data folder, for example
        /// C:\ProgramData\TIN.
        /// </summary>
        public string DataRoot { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TIN");
    }

    public class TinHypervDeploymentTemplate : TinDeploymentTemplate<TinHypervDeploymentConfiguration>
    {
        public override string[] Meta => new[] { "TIN Hyper-V Deployment" };

        protected override string ValidateEnvironment()
        {
            using (var vms = new VirtualizationManagementService())
            {
                // Fails the deployment before anything is created when Hyper-V is absent.
                if (!vms.IsInstalled)
                {
                    throw new InvalidOperationException($"Hyper-V is not installed on {Environment.MachineName}.");
                }
            }
            return $"Hyper-V is installed on {Environment.MachineName}.";
        }

        protected override string PrepareEnvironment()
        {
            // CreateDirectory does nothing when the folder exists. Having the folder lets Query's
            // GetFiles run without a missing-directory error.
            Directory.CreateDirectory(Configuration.DataRoot);
            return $"The images to deploy go in {Configuration.DataRoot}.";
        }

        protected override Tuple<string[], string[]> Query()
        {
            using (var vms = new VirtualizationManagementService())
            {
                // GetFiles searches only DataRoot itself, not its subfolders. Each image is
                // returned as a full path.
                return Tuple.Create(Directory.GetFiles(Configuration.DataRoot, "*.iso"), vms.GetInstances<Msvm_VirtualEthernetSwitch>().Select(s => s.ElementName).ToArray());
            }
        }

        protected override string CreateVirtualMachine()
        {
            using (var vms = new VirtualizationManagementService())
            {
                // The returned id becomes VirtualMachineId, which StartVirtualMachine passes to
                // HypervMachine.Start.
                return HypervMachine.Create(vms, Configuration.VmName, Configuration.CpuCount, Configuration.RamSizeMb, Path.Combine(Configuration.DataRoot, Configuration.VmName),
                    null, Configuration.SelectedInventoryItem, new string[0], Configuration.SelectedNetwork);
            }
        }

        protected override void StartVirtualMachine()
        {
            using (var vms = new VirtualizationManagementService())
            {
                HypervMachine.Start(vms, Configuration.VirtualMachineId);
            }
        }
    }
}
