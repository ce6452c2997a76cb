/*
 * Selectable storage device entry carrying display and capacity data plus a tier. Setting Tier
 * raises PropertyChanged, TierChanged and DeviceChanged on every assignment, even when the value
 * is unchanged. IsSelected raises SelectionChanged only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace vSphereVirtualSANWizard
{
    public delegate void DeviceChangedHandler(object sender, EventArgs e);

    public class StorageDeviceItem
    {
        public StorageDeviceItem()
        {
        }

        /// <summary>
        /// Devices start out selected.
        /// </summary>
        private bool _isSelected = true;

        private int _tier;
        public event EventHandler SelectionChanged;
        public event EventHandler TierChanged;

#pragma warning disable 0067
        public event EventHandler PropertyChanged;
        public event DeviceChangedHandler DeviceChanged;
#pragma warning restore 0067

        public string DisplayName { get; set; }
        public string DevicePath { get; set; }
        public string Capacity { get; set; }

        public double ActualCapacity { get; set; }

        /// <summary>
        /// An array here, unlike the int MaxTier on HostStorageSettings.
        /// </summary>
        public int[] MaxTier { get; set; }

        public int Tier
        {
            get { return _tier; }
            set
            {
                _tier = value;
                // CallerMemberName fills in 'Tier' as the property name. PropertyChanged fires
                // first, then TierChanged, then DeviceChanged.
                OnPropertyChanged();
                OnTierChanged(EventArgs.Empty);

                DeviceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnSelectionChanged(EventArgs.Empty);
                }
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // PropertyChanged is a plain EventHandler, so handlers receive the
            // PropertyChangedEventArgs typed as EventArgs.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            SelectionChanged?.Invoke(this, e);
        }

        protected virtual void OnTierChanged(EventArgs e)
        {
            TierChanged?.Invoke(this, e);
        }
    }
}
