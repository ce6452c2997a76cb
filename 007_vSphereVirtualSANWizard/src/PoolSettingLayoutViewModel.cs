/*
 * Backs the expert pool settings section by reading the hosts and per-host storage settings from
 * the section's Config. For each deployment-target host that has no entry, it fills a default:
 * every available disk selected, SAU "128" and tier 1. It then hands a deep copy of the map to a
 * PoolSettingViewModel, which the user edits. Apply copies the edited map back into Config and
 * rebuilds the summary Parameters. Discard rebuilds the editor from Config and validates again.
 * Because each hand-over goes through CloneExpertHostStorage, edits reach Config only through
 * Apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Extensions;
using EvveVex.SmartDeployment.Telemetry.Common;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Pool setting layout view model
    /// </summary>
    public class PoolSettingLayoutViewModel : SectionViewModel<PoolSettingConfigurationSection>
    {
        #region fields
        /// <summary>
        /// Copy of Config.Hosts, taken again on each SetValues. It is empty rather than null when
        /// Config.Hosts is null, and Validate and SetParameters filter it down to deployment
        /// targets.
        /// </summary>
        private List<HostPoolExpertConfig> _hosts;
        /// <summary>
        /// After SetValues this refers to the same dictionary as Config.HostStorageSettings, not to
        /// the editor's copy held by PoolSettingLayout.
        /// </summary>
        private Dictionary<string, HostStorageSettings> _hostStorageSettings;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PoolSettingLayoutViewModel"/> class.
        /// </summary>
        /// <param name="config">config.</param>
        public PoolSettingLayoutViewModel(PoolSettingConfigurationSection config)
            : base(config)
        {
            Initialize();
        }
              
        /// <summary>
        /// Gets or sets PoolSettingLayout.
        /// </summary>
        public PoolSettingViewModel PoolSettingLayout { get; private set; }
        /// <summary>
        /// Deep-copies the editor's map into Config, so later edits in PoolSettingLayout do not
        /// reach Config until the next Apply. It then rebuilds the per-host summary from the
        /// editor.
        /// </summary>
        public void Apply()
        {
            Config.HostStorageSettings = CloneExpertHostStorage(PoolSettingLayout.PoolSettings);
            SetParameters();
        }
              
        /// <summary>
        /// Throws away edits that were not applied by building a new PoolSettingLayout from Config.
        /// Parameters are left as they were.
        /// </summary>
        public void Discard()
        {
            SetValues();
            Validate();
        }
        
        /// <summary>
        /// SetValues must run first, because Validate and SetParameters both read PoolSettingLayout
        /// and only SetValues creates it.
        /// </summary>
        private void Initialize()
        {
            DisplayName = Properties.Resources.ExpertPoolDisplayName;
            SetValues();
            Validate();
            SetParameters();
        }
        private void SetValues()
        {
            var hosts = new List<HostPoolExpertConfig>();
            // A null host list yields an empty _hosts, so the later LINQ queries over it return
            // nothing instead of throwing.
            if (Config.Hosts != null)
            {
                foreach (var host in Config.Hosts)
                {                          
                    hosts.Add(host);
                }
            }
            _hosts = hosts.ToList();

            // Defaults are filled here only when Config already has a map. A null map is left for
            // the editor to fill from its own host selection further down.
            if (Config.HostStorageSettings != null)
            {
                foreach (var host in _hosts)
                {
                    // Only deployment-target hosts without an entry get one, so existing entries
                    // and their disk selections are kept. Entries are keyed by the parent's Name.
                    if (!Config.HostStorageSettings.ContainsKey(host.Parent.Name) && host.Parent.IsDeploymentTarget)
                    {
                        var devices = host.AvailableDisks.Select(disk =>
                        {
                            var availableStorage = disk.devicePath;
                            var isSelected = true;
                            // Converts bytes to GiB. For example, 2,097,152 blocks of 512 bytes
                            // give 1,073,741,824 / 1024^3 = 1.0, shown as "1 GB". Capacity is
                            // rounded to two places, while ActualCapacity keeps full precision for
                            // summing.
                            var actualCapacity = disk.capacity.block * disk.capacity.blockSize / Math.Pow(1024, 3);
                            return new StorageDeviceItem
                            {
                                DisplayName = disk.displayName,
                                DevicePath = disk.devicePath,
                                ActualCapacity = actualCapacity,
                                Capacity = Math.Round(actualCapacity, 2, MidpointRounding.AwayFromZero) + " GB",
                                MaxTier = Enumerable.Range(1, 1).ToArray(),
                                Tier = 1,
                                IsSelected = isSelected
                            };
                        }).ToList();

                        // The default is written into Config's own dictionary, not into a copy,
                        // before the clone below.
                        Config.HostStorageSettings[host.Parent.Name] = new HostStorageSettings
                        {
                            HostName = host.Parent.Name,
                            SauSize = "128",
                            MaxTier = 1,
                            StorageDevices = devices,
                        };
                    }
                }
                // The editor gets a deep copy, so its changes do not touch the objects held by
                // Config.
                _hostStorageSettings = CloneExpertHostStorage(Config.HostStorageSettings);
            }

            // _hostStorageSettings is still null here when Config had no map. That makes
            // PoolSettingViewModel select each host and build its own default entries.
            PoolSettingLayout = new PoolSettingViewModel(_hosts, _hostStorageSettings);
                        
            if (Config.HostStorageSettings == null)
            {
                // Seeds Config with a copy of the defaults the editor just built.
                Config.HostStorageSettings = CloneExpertHostStorage(PoolSettingLayout.PoolSettings);
            }

            // Keeps only entries for deployment-target hosts present in _hosts and drops every
            // other key. For example, hosts A (target) and B (not a target) with a map holding A,
            // B and C leave only A.
            Config.HostStorageSettings = _hosts
                .Where(h => h.Parent.IsDeploymentTarget)
                .Select(h => h.Parent.Name)
                .Where(name => Config.HostStorageSettings.ContainsKey(name))
                .ToDictionary(name => name, name => Config.HostStorageSettings[name]);

            _hostStorageSettings = Config.HostStorageSettings;
        }

        /// <summary>
        /// Makes a deep copy: each entry gets a new HostStorageSettings and new StorageDeviceItem
        /// objects, with HostName taken from the key. expertSetting must not be null, because
        /// foreach over null throws.
        /// </summary>
        private static Dictionary<string, HostStorageSettings> CloneExpertHostStorage(Dictionary<string, HostStorageSettings> expertSetting)
        {
            var configMapDict = new Dictionary<string, HostStorageSettings>();
            foreach (var pair in expertSetting)
            {
                var hostName = pair.Key;
                var hostStorage = pair.Value;

                var modifiedSettings = new HostStorageSettings
                {
                    HostName = hostName,
                    SauSize = hostStorage.SauSize,
                    MaxTier = hostStorage.MaxTier,
                    StorageDevices = hostStorage.StorageDevices.Select(sd => CloneStorageDeviceItem(sd)).ToList()
                };

                configMapDict[hostName] = modifiedSettings;
            }
            return configMapDict;
        }

        /// <summary>
        /// MaxTier is cloned so the copy's tier options array is not shared with the source item.
        /// </summary>
        private static StorageDeviceItem CloneStorageDeviceItem(StorageDeviceItem source)
        {
            return new StorageDeviceItem
            {
                DisplayName = source.DisplayName,
                DevicePath = source.DevicePath,
                Capacity = source.Capacity,
                ActualCapacity = source.ActualCapacity,
                MaxTier = (int[])source.MaxTier.Clone(),
                Tier = source.Tier,
                IsSelected = source.IsSelected
            };
        }

        /// <summary>
        /// Rebuilds ValidationResults from scratch on each call and returns false if any check
        /// fails. Checks run over the editor's map, not Config's. Every failing check adds its own
        /// message, so the same text can appear once per failing entry or device.
        /// </summary>
        public override bool Validate()
        {
            bool isValidated = true;
            var validationResults = new List<ConfigValidationResultViewModel>();
            var availableHosts = _hosts.Where(h => h.Parent.IsDeploymentTarget).ToArray();

            EvveVex.SmartDeployment.Engine.Common.Log.LogInfo("PoolConfigurationPage Validate()");

            if (availableHosts == null)
            {
                var message = string.Format(Properties.Resources.StorageConfigNoHosts);
                var viewModel = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                validationResults.Add(viewModel);
                isValidated = false;
            }

            foreach (var pair in PoolSettingLayout.PoolSettings)
            {
                // SAU is compared as a string against the fixed list, so "128" passes and "100"
                // fails. MaxTier must lie in 1..15.
                var poolSetting = pair.Value;
                // Validation : SAU Must be valid selection
                if (!PoolSettingViewModel._sau.Contains(poolSetting.SauSize))
                {
                    var message = string.Format("Wrong SAU Found");
                    var viewModel = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                    validationResults.Add(viewModel);
                    isValidated = false;
                }

                // Validation : Max Tier Must be valid selection
                if (!PoolSettingViewModel._maxTiers.Contains(poolSetting.MaxTier))
                {
                    var message = string.Format("Wrong Max Tier Found");
                    var viewModel = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                    validationResults.Add(viewModel);
                    isValidated = false;
                }

                // Atleast one disk must be selected.
                if (!poolSetting.StorageDevices.Any(device => device.IsSelected))
                {
                    var message = string.Format("At least one storage device must be selected.");
                    var viewModel = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                    validationResults.Add(viewModel);
                    isValidated = false;
                }

                // Validation : Available storage device must exist with given settings
                foreach (var device in poolSetting.StorageDevices)
                {
                    // A device passes if any host in _hosts, not only the entry's own host, has an
                    // available disk with the same display name.
                    if (!_hosts.Any(x => x.AvailableDisks.Any(h => h.displayName == device.DisplayName)))
                    {
                        var message = string.Format(" Disk Not Found");
                        var viewModel = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                        validationResults.Add(viewModel);
                        isValidated = false;
                    }
                    //Tier Must be valid selection
                    if (!PoolSettingViewModel._maxTiers.Contains(device.Tier))
                    {
                        // Each device tier is checked against the fixed range 1..15, not against
                        // the entry's MaxTier.
                        var message = string.Format("Wrong Max Tier Found");
                        var viewModel = new ConfigValidationResultViewModel(message, IssueSeverity.Error);
                        validationResults.Add(viewModel);
                        isValidated = false;
                    }
                }
            }
            
            ValidationResults = validationResults.ToArray();
            return isValidated;
        }
        /// <summary>
        /// Builds one summary line per deployment-target host that has an entry in the editor;
        /// hosts without an entry produce no parameter. Capacity is the sum of the selected
        /// devices' ActualCapacity, rounded to two places. For example, 931.512 + 465.756 =
        /// 1397.268 gives 1397.27.
        /// </summary>
        private void SetParameters()
        {
            var parameters = new List<ConfigParameterViewModel>();

            var hosts = _hosts.Where(h => h.Parent.IsDeploymentTarget);
            foreach (var hostModel in hosts)
            {
                var hostName = hostModel.Parent.Name;

                HostStorageSettings settings = null;
                PoolSettingLayout.PoolSettings.TryGetValue(hostName, out settings);
                if (settings != null)
                {
                    var selectedDisks = settings.StorageDevices.Where(x => x.IsSelected).ToList();

                    double totalCapacity = selectedDisks.Sum(x => x.ActualCapacity);
                    totalCapacity = Math.Round(totalCapacity, 2, MidpointRounding.AwayFromZero);

                    string diskHandling = $"{hostName}, Total disks selected: {selectedDisks.Count}, Total capacity: {totalCapacity} GB";

                    var commitParameter = new ConfigParameterViewModel("ESXi Host", diskHandling);
                    parameters.Add(commitParameter);
                }
            }

            Parameters = parameters.ToArray();
        }
    }
}
