/*
 * Backs the storage step: it copies each configured host and its datastores into editable view
 * models, lets the user pick at most one target datastore per host, checks the picks and writes
 * them back. Add and Remove change only the view models, apart from virtual machine names in the
 * inventory, until Apply copies the choices into the configuration section. Discard rebuilds the
 * view models from the configuration instead. Validate fills ValidationResults, and SetParameters
 * turns the current targets into the summary parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vim25Api;
using EvveVex.Executive;
using vSphereVirtualSANWizard.Properties;
using EvveVex.SmartDeployment.Telemetry.Common;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Facilitates the host storage.
    /// </summary>
    public class HostStorageViewModel
    {
        public string Name { get; set; }

        /// <summary>
        /// Holds " [Installed]" for hosts marked not available and an empty string otherwise; Add
        /// and Remove treat any non-empty value as installed.
        /// </summary>
        public string IsInstalled { get; set; }

        public DatastoreViewModel[] Datastores { get; set; }

        public DatastoreViewModel TargetDatastore { get; set; }
    }

    /// <summary>
    /// Facilitates the data store.
    /// </summary>
    public class DatastoreViewModel
    {
        /// <summary>
        /// Back-reference that lets Add find the owning host from a selected datastore.
        /// </summary>
        public HostStorageViewModel Host { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Storage section business object.
    /// </summary>
    public class StorageSectionViewModel : SectionViewModel<StorageConfigurationSection>
    {
        public StorageSectionViewModel(StorageConfigurationSection config)
            : base(config)
        {
            Initialize();
        }

        /// <summary>
        /// Assigned hosts.
        /// </summary>
        public HostStorageViewModel[] Hosts { get; private set; }

        /// <summary>
        /// Null until Hosts is built; after that, the hosts that currently have a target datastore.
        /// </summary>
        public IEnumerable<HostStorageViewModel> TargetHosts => Hosts?.Where(h => h.TargetDatastore != null);

        public DatastoreViewModel SelectedDatastore { get; set; }

        public HostStorageViewModel SelectedTargetHost { get; set; }

        public void Add()
        {
            if (SelectedDatastore != null)
            {
                var hostViewModel = SelectedDatastore.Host;

                // An installed host cannot receive a new target.
                if (!string.IsNullOrEmpty(hostViewModel.IsInstalled))
                    return;

                // A host keeps its first target: adding a second datastore from the same host does
                // nothing until Remove clears the first one.
                if (hostViewModel.TargetDatastore == null)
                {
                    hostViewModel.TargetDatastore = SelectedDatastore;

                    foreach (HostEntity host in Config.Configuration.Inventory)
                    {
                        // Host names match case-insensitively here. A blank VmName is generated
                        // from the configured prefix, and an existing name is kept.
                        if (string.Equals(SelectedDatastore.Host.Name, host.Name, StringComparison.OrdinalIgnoreCase))
                            if (string.IsNullOrWhiteSpace(host.VmName))
                                host.VmName = host.HostVmManager.GenerateVmName(Settings.Default.Prefix);
                    }

                    // TargetHosts is computed, so this notification is what tells bindings to read
                    // the filtered list again.
                    OnPropertyChanged(nameof(TargetHosts));
                }

            }
        }

        public void Remove()
        {
            if (SelectedTargetHost != null)
            {
                SelectedTargetHost.TargetDatastore = null;

                foreach (HostEntity host in Config.Configuration.Inventory)
                {
                    // Matching inventory entries lose their VmName only when the host is not
                    // installed; the target datastore is cleared in either case.
                    if (string.Equals(SelectedTargetHost.Name, host.Name, StringComparison.OrdinalIgnoreCase))
                        if (string.IsNullOrWhiteSpace(SelectedTargetHost.IsInstalled))
                        host.VmName = string.Empty;
                }

                OnPropertyChanged(nameof(TargetHosts));
            }
        }

        /// <summary>
        /// Applies the selected subsystem.
        /// </summary>
        public void Apply()
        {
            foreach (var viewModel in Hosts)
            {
                // Single throws unless exactly one configured host has this name. The comparison
                // is case-sensitive, unlike the inventory lookups in Add and Remove.
                var host = Config.Hosts.Single(h => viewModel.Name.Equals(h.Parent.Name));

                var isSelected = viewModel.TargetDatastore != null;
                if (isSelected)
                {

                    // Single throws if the chosen name matches no datastore or more than one; a
                    // null entry gives a null name and simply does not match.
                    var storage = host.Datastores.Single(d =>
                        viewModel.TargetDatastore.Name.Equals(d?.name));
                    host.TargetDatastore = storage;
                }
                else
                {
                    host.TargetDatastore = null;
                }

                // update deploy to state
                host.Parent.IsDeploymentTarget = isSelected;


            }

            // Refreshes the summary so it shows the choices just applied.
            SetParameters();
        }

        /// <summary>
        /// Discards the new selection and restores the previous one.
        /// </summary>
        public void Discard()
        {
            // Rebuilding from the configuration drops any Add or Remove made since the last Apply;
            // Validate then refreshes the messages.
            SetValues();
            Validate();
        }

        /// <summary>
        /// Validates the storage configuration.
        /// </summary>
        public override bool Validate()
        {
            bool ret = true;
            var results = new List<ConfigValidationResultViewModel>();

            var targetHosts = Hosts.Where(h => h.TargetDatastore != null).ToArray();
            if (targetHosts.Length == 0)
            {
                // With no targets, this error is the only result and the per-host checks are
                // skipped.
                var result = new ConfigValidationResultViewModel(Resources.StorageConfigNoHosts, IssueSeverity.Error);
                results.Add(result);
                ret = false;
            }
            else
            {
                VmConfigurationSection vmConfig = Config.Configuration.GetSection<VmConfigurationSection>();
                 
                foreach (var target in targetHosts)
                {
                    var host = Config.Hosts.Single(h => target.Name.Equals(h.Parent.Name));

                    // Checked only when the virtual machine section asks for automatic pool
                    // creation; a null disk list counts as having no disks.
                    if (vmConfig.AutoCreatePool && host.AvailableDisks?.Any() != true)
                    {
                        var disksMessage = string.Format(Resources.StorageConfigNoAvailableDisks, target.Name);
                        var disksResult = new ConfigValidationResultViewModel(disksMessage, IssueSeverity.Error);
                        results.Add(disksResult);
                        ret = false;
                    }

                    // A host that reports an API version below the section's minimum is an error.
                    if (host.Parent.ApiVersion < Config.MinvSphereApiVersion)
                    {
                        var apiMessage = string.Format(Resources.vSphereApiNotSupported, target.Name, host.Parent.ApiVersion);
                        var disksResult = new ConfigValidationResultViewModel(apiMessage, IssueSeverity.Error);
                        results.Add(disksResult);
                        ret = false;
                    }

                    if (target.TargetDatastore != null)
                    {
                        var storage = host.Datastores.SingleOrDefault(h =>
                            target.TargetDatastore.Name.Equals(h.name));
                        if (storage == null)
                        {
                            var noTargetDataStoreMessage = $"Datastore {target.TargetDatastore.Name} on host { host.Parent.Name} does not exist";
                            var medium = new ConfigValidationResultViewModel(noTargetDataStoreMessage, IssueSeverity.Error);
                            results.Add(medium);
                            ret = false;

                        }
                    }
                }

                // check at least one host satisfies the requirements
                if (targetHosts.Length < Config.Configuration.Inventory?.Count(host => !host.IsNotAvailable))
                {
                    // Information only, so it does not make Validate fail. With 2 targets and 3
                    // inventory hosts not marked unavailable, this note is added. A null inventory
                    // makes the comparison false, and nothing is added.
                    var result = new ConfigValidationResultViewModel(Resources.StorageConfigHostsCount, IssueSeverity.Information);
                    results.Add(result);
                }
            }

            ValidationResults = results.ToArray();

            return ret;
        }

        private void Initialize()
        {
            this.DisplayName = Resources.StorageConfigDisplayName;
            // Order matters: SetValues must build Hosts before Validate and SetParameters read it.
            SetValues();
            Validate();
            SetParameters();
        }

        private void SetValues()
        {
            var hosts = new List<HostStorageViewModel>();

            if (Config.Hosts != null)
            {
                foreach (var host in Config.Hosts)
                {

                    var hostViewModel = new HostStorageViewModel
                    {
                        Name = host.Parent.Name,
                        IsInstalled = host.Parent.IsNotAvailable ? " [Installed]" : string.Empty
                    };

                    // The existing target becomes a separate DatastoreViewModel with the same
                    // name, not one of the entries built for Datastores below.
                    if (host.TargetDatastore != null)
                    {
                        hostViewModel.TargetDatastore = new DatastoreViewModel
                        {
                            Host = hostViewModel,
                            Name = host.TargetDatastore.name,
                        };
                    }

                     
                    hostViewModel.Datastores = host.Datastores.Select(d => new DatastoreViewModel
                        {
                            Host = hostViewModel,
                            Name = d.name,
                        }
                    ).ToArray();

                    hosts.Add(hostViewModel);

                }


            }

            // With no configured hosts this is an empty array, so Validate reports the no-hosts
            // error.
            Hosts = hosts.ToArray();

        }

        private void SetParameters()
        {
            var parameters = new List<ConfigParameterViewModel>();

            foreach (var host in TargetHosts)
            {
                // Adds one parameter per target host, built from the host name and the name of its
                // datastore.
                var value = string.Format(Resources.StorageConfigParamValue, host.Name, host.TargetDatastore.Name);
                var parameter = new ConfigParameterViewModel(Resources.StorageConfigParamName, value);
                parameters.Add(parameter);
            } 

            Parameters = parameters.ToArray();
        }

        public override TmyEventParam[] TmyEventParams => new[]
        {
            new TmyEventParam
            {
                // One parameter lists each host as its name, an underscore and its datastore name,
                // one host per line. For host A on ds1 and host B with no target, the value is
                // A_ds1 and then B_ on the next line.
                Name = "Hosts",
                Value = string.Join(Environment.NewLine, Hosts.Select(h => h.Name + "_" + (h.TargetDatastore == null ? string.Empty : h.TargetDatastore.Name))),
            }
        };
    }
}
