/*
 * Holds one HostStorageSettings entry per host name and exposes the selected host's SAU size,
 * maximum tier and device list for data binding. Selecting a host loads its entry, or uses
 * defaults of SAU "128", tier 1 and devices built from the host's available disks. Changing SAU,
 * tier, select-all, or a device's selection or tier then replaces the selected host's entry
 * through UpdateHostSettings. StorageDevices re-reads or rebuilds its list on every read and
 * rewires each item's events. Two dictionaries keyed by device path carry the user's selections
 * and tiers across those rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using EvveVex.SmartDeployment.Engine.Common;
using System.ComponentModel;
using System.Windows.Controls;
using EvveVex.SmartDeployment.Extensions;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Pool setting layout view model
    /// </summary>
    public class PoolSettingViewModel : INotifyPropertyChanged
    {
        #region constants

        /// <summary>
        /// Allowed SAU sizes, held as strings. The layout's Validate checks entries against this
        /// same array.
        /// </summary>
        public static readonly string[] _sau = new[] { "4", "16", "32", "64", "128", "256", "512", "1024" };
        /// <summary>
        /// Allowed tiers 1 through 15. This range serves both as a host's max tier choices and as
        /// the check for each device's tier.
        /// </summary>
        public static readonly int[] _maxTiers = Enumerable.Range(1, 15).ToArray();
        #endregion

        private readonly List<HostPoolExpertConfig> _hosts;
        private string _selectedHost;
        private string _selectedSau;
        private int _selectedTier;
        private List<StorageDeviceItem> _selectedStorageDevices;
        /// <summary>
        /// Maps a device path to the last selection recorded by DeviceItem_SelectionChanged. It is
        /// consulted when device items are built fresh from a host's disks, and paths not present
        /// default to selected.
        /// </summary>
        private readonly Dictionary<string, bool> _selectedStorageDevicesState = new Dictionary<string, bool>();
        /// <summary>
        /// Maps a device path to the last tier set through a device's TierChanged.
        /// HandleStorageDevice reapplies it to items whose tier is not zero.
        /// </summary>
        private readonly Dictionary<string, int> _storageTiers = new Dictionary<string, int>();

        /// <summary>
        /// When the constructor receives a map, this field is that same instance and PoolSettings
        /// returns it, so entries written here are visible to the caller.
        /// </summary>
        private Dictionary<string, HostStorageSettings> _hostSettings = new Dictionary<string, HostStorageSettings>();
        /// <summary>
        /// Out target of the lookup in the SelectedHost setter. It keeps the entry read there even
        /// after UpdateHostSettings replaces that entry in the map.
        /// </summary>
        HostStorageSettings settings;

        private bool _isSelectAllChecked;

    /// <summary>
    /// hosts must not be null. Without a map, selecting each deployment-target host in turn makes
    /// UpdateHostSettings write a default entry for it, and then the first host is selected again.
    /// For hosts A and B this leaves entries for A and B with A selected. With a map, no host is
    /// selected here; the SelectedHost getter picks one on first read.
    /// </summary>
    public PoolSettingViewModel(List<HostPoolExpertConfig> hosts, Dictionary<string, HostStorageSettings> hostStorageSettingMap)
        {
            if (hosts == null)
            {
                throw new ArgumentNullException(nameof(hosts));
            }

            _hosts = hosts;

            if (hostStorageSettingMap != null)
                _hostSettings = hostStorageSettingMap;

            if ((this.Hosts.Length > 0) && (hostStorageSettingMap == null))
            {
                foreach (var host in this.Hosts)
                {
                    SelectedHost = host;
                }
                SelectedHost = this.Hosts.FirstOrDefault();
            }
        }

        public Dictionary<string, HostStorageSettings> PoolSettings => _hostSettings;

        public string[] Hosts
        {
            get
            {
                // Recomputed on each read, so it reflects the hosts' IsDeploymentTarget values at
                // that moment.
                var availableHosts = _hosts.Where(h => h.Parent.IsDeploymentTarget).Select(host => host.Parent.Name).ToArray();
                return availableHosts;
            }
        }

        /// <summary>
        /// Event for property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Selection changed event.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Tier changed event.
        /// </summary>
        public event EventHandler TierChanged;

        public event DeviceChangedHandler DeviceChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnSelectionChanged(EventArgs e)
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnTierChanged(EventArgs e)
        {
            TierChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Records the new selection by device path and rewrites the entry without raising change
        /// notifications. The select-all flag is then set through its field, not its setter, so
        /// clearing one device unchecks select-all without clearing the other devices.
        /// </summary>
        private void DeviceItem_SelectionChanged(object sender, EventArgs e)
        {
            var updatedItem = (StorageDeviceItem)sender;
            _selectedStorageDevicesState[updatedItem.DevicePath] = updatedItem.IsSelected;

            UpdateHostSettings(false);
            if (IsSelectAllChecked || StorageDevices.All(d => d.IsSelected))
            {
                _isSelectAllChecked = updatedItem.IsSelected;
                OnPropertyChanged(nameof(IsSelectAllChecked));
            }
        }

        /// <summary>
        /// Records the tier by device path so later rebuilds keep it, and rewrites the entry
        /// without notifications. It then passes the item to DeviceChanged listeners as the sender.
        /// </summary>
        private void DeviceItem_TierChanged(object sender, EventArgs e)
        {
            var updatedItem = (StorageDeviceItem)sender;
            _storageTiers[updatedItem.DevicePath] = updatedItem.Tier;

            UpdateHostSettings(false);
            DeviceChanged?.Invoke(updatedItem, EventArgs.Empty);
        }
        /// <summary>
        /// Gets or sets selected host.
        /// </summary>
        public string SelectedHost
        {
            get
            {
                // The getter corrects the selection. A null or no longer eligible host is replaced
                // by the first eligible one, whose settings load through the setter. An empty host
                // list yields null.
                if ((_selectedHost == null || !this.Hosts.Contains(_selectedHost)) && this.Hosts.Length > 0)
                {
                    SelectedHost = this.Hosts.FirstOrDefault();
                }

                if(this.Hosts.Length < 1)
                {
                    SelectedHost = null;
                }

                return _selectedHost;
            }
            set
            {
                if (_selectedHost != value)
                {
                    // _selectedHost is set before SAU and tier, so the UpdateHostSettings calls
                    // made by those setters write into the new host's entry.
                    _selectedHost = value;

                    if (_selectedHost != null && _hostSettings.TryGetValue(_selectedHost, out settings))
                    {
                        SelectedSau = settings.SauSize;
                        SelectedTier = settings.MaxTier;
                        _selectedStorageDevices = settings.StorageDevices;
                    }
                    else
                    {
                        SelectedSau = "128";
                        SelectedTier = 1;
                        _selectedStorageDevices = new List<StorageDeviceItem>();
                    }

                    // Select-all follows the new host's devices. All is true on an empty list, so
                    // a host with no devices shows select-all checked.
                    OnPropertyChanged(nameof(StorageDevices));
                    if (IsSelectAllChecked && !StorageDevices.All(d => d.IsSelected))
                    {
                        _isSelectAllChecked = false;
                        OnPropertyChanged(nameof(IsSelectAllChecked));
                    }
                    else if (!IsSelectAllChecked && StorageDevices.All(d => d.IsSelected))
                    {
                        _isSelectAllChecked = true;
                        OnPropertyChanged(nameof(IsSelectAllChecked));
                    }
                    OnPropertyChanged();

                    // Final rewrite of the new host's entry, once every loaded value is in place.
                    UpdateHostSettings();
                }
            }
        }

        /// <summary>
        /// Gets or sets selected SAU.
        /// </summary>
        public string SelectedSau
        {
            get
            {
                // A missing or unknown SAU falls back to "128" through the setter, which also
                // rewrites the entry.
                if ((_selectedSau == null || !StorageAlocationUnit.Contains(_selectedSau)) && StorageAlocationUnit.Length > 0)
                {
                    SelectedSau = "128";
                }
                return _selectedSau;
            }
            set
            {
                if (_selectedSau != value)
                {
                    _selectedSau = value;
                    OnPropertyChanged();
                    UpdateHostSettings();
                }
            }
        }

        /// <summary>
        /// Gets or sets selected Tier.
        /// </summary>
        public int SelectedTier
        {
            get
            {
                // A tier of 0 (unset) or one outside 1..15 falls back to 1 through the setter.
                if (_selectedTier == 0 || !this.MaxTiers.Contains(_selectedTier))
                {
                    SelectedTier = 1;
                }
                return _selectedTier;
            }
            set
            {
                if (_selectedTier != value)
                {
                    _selectedTier = value;
                    // StorageDevices is announced here because its getter caps device tiers at
                    // this value.
                    OnPropertyChanged(nameof(StorageDevices));
                    OnPropertyChanged();
                    UpdateHostSettings();
                }
            }
        }

        public string[] StorageAlocationUnit
        {
            get
            {
                return _sau;
            }
        }

        public int[] MaxTiers
        {
            get
            {
                return _maxTiers;
            }
        }

        /// <summary>
        /// Gets or sets storage devices.
        /// </summary>
        public List<StorageDeviceItem> StorageDevices
        {
            get
            {

                // A map entry takes precedence, and its devices are returned after
                // HandleStorageDevice adjusts them in place. Otherwise new items are built on
                // every read from the selected host's available disks, so choices survive only
                // through the two path-keyed dictionaries.
                if (_hostSettings != null && _selectedHost != null && _hostSettings.ContainsKey(_selectedHost))
                {
                    var storageDevices = _hostSettings[_selectedHost].StorageDevices;
                    HandleStorageDevice(storageDevices);

                    return storageDevices;
                }
                else
                {
                    var eligibleHostDisks = _hosts
                                        .Where(host => _selectedHost == host.Parent.Name && host.AvailableDisks != null)
                                        .SelectMany(host => host.AvailableDisks)
                                        .Select(disk =>
                                        {
                                            var availableStorage = disk.devicePath;
                                            var isSelected = true;

                                            if (_selectedStorageDevicesState.ContainsKey(availableStorage))
                                            {
                                                isSelected = _selectedStorageDevicesState[availableStorage];
                                            }

                                            // Capacity in GiB. For example, 1,953,525,168 blocks
                                            // of 512 bytes give about 931.51, shown as "931.51
                                            // GB".
                                            var actualCapacity = disk.capacity.block * disk.capacity.blockSize / Math.Pow(1024, 3);
                                            return new StorageDeviceItem
                                            {
                                                DisplayName = disk.displayName,
                                                DevicePath = disk.devicePath,
                                                ActualCapacity = actualCapacity,
                                                Capacity = Math.Round(actualCapacity, 2, MidpointRounding.AwayFromZero) + " GB",
                                                Tier = SelectedTier,
                                                IsSelected = isSelected
                                            };
                                        }).ToList();

                    HandleStorageDevice(eligibleHostDisks);

                    return eligibleHostDisks;
                }
            }
            set
            {
                if (_selectedStorageDevices != value)
                {
                    _selectedStorageDevices = value;
                    OnPropertyChanged(nameof(StorageDevices));
                    UpdateHostSettings();
                }
            }
        }

        /// <summary>
        /// Handlers are removed before being added, which keeps one subscription per item even
        /// though this runs on every read of StorageDevices; removing a handler that was never
        /// added does nothing. Tier 0 becomes 1; otherwise a recorded tier is reapplied. The tier
        /// is then capped at SelectedTier and the item's choices are set to 1..SelectedTier, so
        /// with SelectedTier 3 a recorded tier 5 becomes 3 and MaxTier becomes {1, 2, 3}.
        /// </summary>
        private void HandleStorageDevice(List<StorageDeviceItem> deviceItems)
        {
            foreach (var deviceItem in deviceItems)
            {
                UnregisterEventHandlers(deviceItem);

                if (deviceItem.Tier == 0)
                {
                    deviceItem.Tier = 1;
                }
                else
                {
                    if (_storageTiers.TryGetValue(deviceItem.DevicePath, out int value))
                    {
                        deviceItem.Tier = value;
                    }
                }

                if (deviceItem.Tier > this.SelectedTier)
                {
                    deviceItem.Tier = this.SelectedTier;
                }

                if(this.SelectedTier > 0)
                    deviceItem.MaxTier = Enumerable.Range(1, this.SelectedTier).ToArray();
                
                RegisterEventHandlers(deviceItem);
            }
        }

        private void RegisterEventHandlers(StorageDeviceItem deviceItem)
        {
            deviceItem.SelectionChanged += DeviceItem_SelectionChanged;
            deviceItem.TierChanged += DeviceItem_TierChanged;
        }

        private void UnregisterEventHandlers(StorageDeviceItem deviceItem)
        {
            deviceItem.SelectionChanged -= DeviceItem_SelectionChanged;
            deviceItem.TierChanged -= DeviceItem_TierChanged;
        }

        /// <summary>
        /// Gets or sets a value indicating whether select all check box checked.
        /// </summary>
        public bool IsSelectAllChecked
        {
            get
            {
                return _isSelectAllChecked;
            }
            set
            {
                if (_isSelectAllChecked != value)
                {
                    _isSelectAllChecked = value;
                    // Applies the new value to every item of the current StorageDevices list and
                    // then rewrites the entry.
                    UpdateAllStorageDevicesSelection(value);
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(StorageDevices));
                    OnPropertyChanged(nameof(IsSelectAllChecked));
                }
            }
        }

        private void UpdateAllStorageDevicesSelection(bool isSelected)
        {
            foreach (var deviceItem in this.StorageDevices)
            {
                deviceItem.IsSelected = isSelected;
            }
            UpdateHostSettings();
        }

        /// <summary>
        /// Replaces the selected host's entry with a new object holding the current SelectedSau,
        /// SelectedTier and a new list over the same device items. It does nothing for a null or
        /// empty host. Reading these properties can call their setters, which call back here. The
        /// device handlers pass false to skip notifications.
        /// </summary>
        private void UpdateHostSettings(bool triggerPropertyChanged = true)
        {
            if (!string.IsNullOrEmpty(_selectedHost))
            {
                _hostSettings[_selectedHost] = new HostStorageSettings
                {
                    HostName = _selectedHost,
                    SauSize = SelectedSau,
                    MaxTier = SelectedTier,
                    StorageDevices = new List<StorageDeviceItem>(StorageDevices)
                };
            }

            if (triggerPropertyChanged)
            {
                OnPropertyChanged(nameof(StorageDevices));
                // Listeners receive this as a property change named UpdateHostSettings.
                OnPropertyChanged(nameof(UpdateHostSettings));
            }
        }

        
    }
}
