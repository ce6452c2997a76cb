using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// What the guest-OS templates deploy: one storage server VM per chosen hypervisor of a cluster, its
    /// resources and accounts. Issues are reported under the names of the values they concern, which the
    /// controllers check before each step.
    /// </summary>
    public abstract class GuestOsConfiguration<T> : CloneableConfiguration<T>, IWithValidation
        where T : GuestOsConfiguration<T>, new()
    {
        public const long GigaByte = 1L << 30;

        public string ClusterConnectionHost { get; set; }

        public string ClusterConnectionUserName { get; set; }

        public string ClusterConnectionPassword { get; set; }

        /// <summary>
        /// Hypervisors named before the cluster is queried; when set, only these are queried.
        /// </summary>
        public string[] InitialHypervisors { get; set; } = new string[0];

        /// <summary>
        /// The image each VM boots to install its system.
        /// </summary>
        public string SysprepIsoPath { get; set; }

        public string LicenseKey { get; set; }

        public int CpuCount { get; set; } = 4;

        public long RamSizeMb { get; set; } = 8192;

        public long DiskMaxSizeBytes { get; set; } = 80 * GigaByte;

        public string TimeZoneId { get; set; } = "UTC";

        public string LanguagePackTag { get; set; } = "en-US";

        public string AdministratorPassword { get; set; }

        /// <summary>
        /// The password of the storage software's administrator account (RalnezoAdminUserName) on the VMs.
        /// </summary>
        public string RalnezoAdminPassword { get; set; }

        public string RalnezoAdminUserName { get; set; } = "RalnezoAdmin";

        /// <summary>
        /// The hypervisors that get a VM; querying the cluster selects all it finds.
        /// </summary>
        public string[] Hypervisors { get; set; } = new string[0];

        /// <summary>
        /// Per hypervisor, the storage its VM can use, as the cluster reported it.
        /// </summary>
        public Dictionary<string, string[]> AvailableStorage { get; set; } = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Per hypervisor, the networks (switches, bridges) a VM can join, as the cluster reported them.
        /// </summary>
        public Dictionary<string, string[]> AvailableNetworks { get; set; } = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The network each VM joins; it must be on every chosen hypervisor.
        /// </summary>
        public string NetworkSettingsTag { get; set; }

        /// <summary>
        /// The VMs' computer names are this prefix and a number.
        /// </summary>
        public string ComputerName { get; set; } = "SSY";

        /// <summary>
        /// Per host, the VM name and storage an XML configuration names.
        /// </summary>
        public Dictionary<string, XmlTemplate.StoreConfiguration> XmlStorages { get; set; } = new Dictionary<string, XmlTemplate.StoreConfiguration>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// One per VM, built from the values above.
        /// </summary>
        public GuestOsTask[] Tasks { get; set; }

        public virtual IEnumerable<ValidationResult> Validate()
        {
            if (string.IsNullOrWhiteSpace(ClusterConnectionHost))
                yield return new ValidationResult(nameof(ClusterConnectionHost), "The cluster host is missing.");
            if (string.IsNullOrWhiteSpace(ClusterConnectionUserName))
                yield return new ValidationResult(nameof(ClusterConnectionUserName), "The cluster user name is missing.");
            if (InitialHypervisors.Any(string.IsNullOrWhiteSpace) || InitialHypervisors.Distinct(StringComparer.OrdinalIgnoreCase).Count() != InitialHypervisors.Length)
                yield return new ValidationResult(nameof(InitialHypervisors), "Each hypervisor must be named once.");

            var iso = ValidateSysprepIso();
            if (iso != null)
                yield return new ValidationResult(nameof(SysprepIsoPath), iso);
            if (!string.IsNullOrEmpty(LicenseKey) && !Regex.IsMatch(LicenseKey, @"^[A-Za-z0-9]{5}(-[A-Za-z0-9]{5}){4}$"))
                yield return new ValidationResult(nameof(LicenseKey), "The license key must be five groups of five characters.");
            if (CpuCount < 1)
                yield return new ValidationResult(nameof(CpuCount), "A VM needs at least one CPU.");
            if (RamSizeMb < 2048)
                yield return new ValidationResult(nameof(RamSizeMb), "A VM needs at least 2048 MB of memory.");
            if (DiskMaxSizeBytes < 32 * GigaByte)
                yield return new ValidationResult(nameof(DiskMaxSizeBytes), "A VM's system disk needs at least 32 GB.");
            if (string.IsNullOrWhiteSpace(TimeZoneId))
                yield return new ValidationResult(nameof(TimeZoneId), "The time zone is missing.");
            if (!IsCulture(LanguagePackTag))
                yield return new ValidationResult(nameof(LanguagePackTag), $"'{LanguagePackTag}' is not a language.");
            if (!Validator.CheckPassword(AdministratorPassword, out var message))
                yield return new ValidationResult(nameof(AdministratorPassword), message);
            if (!Validator.CheckPassword(RalnezoAdminPassword, out message))
                yield return new ValidationResult(nameof(RalnezoAdminPassword), message);

            if (Hypervisors.Length == 0)
                yield return new ValidationResult(nameof(Hypervisors), "Choose at least one hypervisor.");
            foreach (var hypervisor in Hypervisors.Where(h => !AvailableStorage.TryGetValue(h, out var storage) || storage.Length == 0))
                yield return new ValidationResult(nameof(AvailableStorage), $"Hypervisor '{hypervisor}' has no storage for a VM.");
            if (string.IsNullOrWhiteSpace(NetworkSettingsTag))
                yield return new ValidationResult(nameof(NetworkSettingsTag), "Choose the network the VMs join.");
            else
                foreach (var hypervisor in Hypervisors.Where(h => !AvailableNetworks.TryGetValue(h, out var networks) || !networks.Contains(NetworkSettingsTag, StringComparer.OrdinalIgnoreCase)))
                    yield return new ValidationResult(nameof(NetworkSettingsTag), $"Hypervisor '{hypervisor}' has no network '{NetworkSettingsTag}'.");
            if (ComputerName == null || !Regex.IsMatch(ComputerName, @"^(?=.*[A-Za-z])[A-Za-z0-9-]{1,12}$"))
                yield return new ValidationResult(nameof(ComputerName), "The computer name must be 1 to 12 letters, digits or hyphens, with a letter.");
        }

        /// <summary>
        /// Null when the image is usable, else why not.
        /// </summary>
        protected virtual string ValidateSysprepIso()
        {
            return string.IsNullOrWhiteSpace(SysprepIsoPath) ? "The system image is missing." : null;
        }

        private static bool IsCulture(string tag)
        {
            try
            {
                return !string.IsNullOrWhiteSpace(tag) && CultureInfo.GetCultureInfo(tag) != null;
            }
            catch (CultureNotFoundException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The VM one hypervisor gets.
    /// </summary>
    public class GuestOsTask
    {
        public string Hypervisor { get; set; }

        /// <summary>
        /// The VM's name, which is also its computer name.
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// The storage the VM uses, of the hypervisor's available storage.
        /// </summary>
        public string[] Storage { get; set; }

        /// <summary>
        /// The hypervisor's id of the VM, once it is created.
        /// </summary>
        public string VirtualMachineId { get; set; }
    }
}
