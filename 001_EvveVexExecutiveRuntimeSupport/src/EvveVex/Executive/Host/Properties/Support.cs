using System.Configuration;

namespace EvveVex.Executive.Host.Properties
{
    /// <summary>
    /// The host's support settings: the applicationSettings section
    /// "EvveVex.Executive.Host.Properties.Support" of the program's .config. Logger reads
    /// BaseRegistryKey from it to find the machine id (HKLM\&lt;BaseRegistryKey&gt;\ServerID).
    /// </summary>
    public sealed class Support : ApplicationSettingsBase
    {
        [ApplicationScopedSetting]
        [DefaultSettingValue(@"SOFTWARE\EvveVex\Executive")]
        public string BaseRegistryKey => (string)this[nameof(BaseRegistryKey)];
    }
}
