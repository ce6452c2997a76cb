/*
 * Per-host storage data: the host name, size and tier settings, and its list of device items.
 */
using System.Collections.Generic;

namespace vSphereVirtualSANWizard
{
    public class HostStorageSettings
    {
        public string HostName { get; set; }
        public string SauSize { get; set; }
        public int MaxTier { get; set; }

        public List<StorageDeviceItem> StorageDevices { get; set; }
    }
}
