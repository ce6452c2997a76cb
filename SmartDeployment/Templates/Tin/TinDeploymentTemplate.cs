using System;
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Config;

namespace EvveVex.SmartDeployment.Templates.Tin
{
    /// <summary>
    /// A TIN deployment's choices, whatever the hypervisor: the images (inventory) and networks the hypervisor
    /// offers, the chosen ones, and the VM made.
    /// </summary>
    public interface ITinDeploymentConfiguration
    {
        string VmName { get; set; }

        string[] Inventory { get; }

        string[] Networks { get; }

        string SelectedInventoryItem { get; set; }

        string SelectedNetwork { get; set; }

        string VirtualMachineId { get; }
    }

    public abstract class TinDeploymentConfiguration<T> : CloneableConfiguration<T>, ITinDeploymentConfiguration, IWithValidation
        where T : TinDeploymentConfiguration<T>, new()
    {
        public string VmName { get; set; } = "TIN";

        public int CpuCount { get; set; } = 2;

        public long RamSizeMb { get; set; } = 4096;

        /// <summary>
        /// The boot images the hypervisor holds, as QueryData found them.
        /// </summary>
        public string[] Inventory { get; set; } = new string[0];

        /// <summary>
        /// The networks (virtual switches, port groups) of the hypervisor, as QueryData found them.
        /// </summary>
        public string[] Networks { get; set; } = new string[0];

        /// <summary>
        /// The image the VM boots.
        /// </summary>
        public string SelectedInventoryItem { get; set; }

        public string SelectedNetwork { get; set; }

        public string VirtualMachineId { get; set; }

        public virtual IEnumerable<ValidationResult> Validate()
        {
            if (string.IsNullOrWhiteSpace(VmName))
                yield return new ValidationResult(nameof(VmName), "The VM name is missing.");
            if (!Inventory.Contains(SelectedInventoryItem))
                yield return new ValidationResult(nameof(SelectedInventoryItem), "Choose one of the hypervisor's images.");
            if (!Networks.Contains(SelectedNetwork))
                yield return new ValidationResult(nameof(SelectedNetwork), "Choose one of the hypervisor's networks.");
        }
    }

    /// <summary>
    /// Deploys one VM that boots an image the hypervisor holds (TinDeploymentTemplate.layout): the hypervisor is
    /// checked and prepared, its images and networks are read, and the VM is made of the chosen ones and started.
    /// The derived templates do each of these on their kind of hypervisor.
    /// </summary>
    public abstract class TinDeploymentTemplate<T> : MetaConfigurationTemplate<T>
        where T : TinDeploymentConfiguration<T>, new()
    {
        public override void SetMethods()
        {
            SetMethod("ValidateEnvironment", (parent, e) => Report(parent, ValidateEnvironment()));
            SetMethod("PrepareEnvironment", (parent, e) => Report(parent, PrepareEnvironment()));
            SetMethod("QueryData", (parent, e) => QueryData(parent));
            SetMethod("CreateVirtualMachine", (parent, e) =>
            {
                Configuration.VirtualMachineId = CreateVirtualMachine();
                return Report(parent, $"{Configuration.VmName} ({Configuration.VirtualMachineId}) boots {Configuration.SelectedInventoryItem}.");
            });
            SetMethod("StartVirtualMachine", (parent, e) => { StartVirtualMachine(); return OperationActionResult.Success; });
        }

        /// <summary>
        /// Checks that the hypervisor can take the VM; throws why not.
        /// </summary>
        protected abstract string ValidateEnvironment();

        protected abstract string PrepareEnvironment();

        /// <summary>
        /// The hypervisor's boot images and networks.
        /// </summary>
        protected abstract Tuple<string[], string[]> Query();

        /// <summary>
        /// Makes the VM; returns its id.
        /// </summary>
        protected abstract string CreateVirtualMachine();

        protected abstract void StartVirtualMachine();

        private OperationActionResult QueryData(OperationAction parent)
        {
            var found = Query();
            Configuration.Inventory = found.Item1;
            Configuration.Networks = found.Item2;
            if (!found.Item2.Contains(Configuration.SelectedNetwork))
            {
                Configuration.SelectedNetwork = found.Item2.FirstOrDefault();
            }
            return Report(parent, $"Images: {string.Join(", ", found.Item1)}; networks: {string.Join(", ", found.Item2)}.");
        }

        private static OperationActionResult Report(OperationAction parent, string details)
        {
            parent.Details = details;
            return OperationActionResult.Success;
        }
    }
}
