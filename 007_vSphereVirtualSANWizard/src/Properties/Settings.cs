/*
 * Exposes the program's settings as typed properties over ApplicationSettingsBase's indexer. Each
 * attribute sets the scope and a default string, which the settings provider converts to the
 * property's type when the configuration holds no value. Application-scoped settings are read-only
 * here. User-scoped ones add a setter and are written to the user's configuration only when Save
 * is called on Default. All access goes through the one synchronized instance in Default.
 */
using System.Configuration;

namespace vSphereVirtualSANWizard.Properties
{
    /// <summary>
    /// The program's settings; defaults are in App.config. User-scoped ones are saved per user.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns a SettingsBase that locks around property access, so it is cast
        /// back to Settings. Because there is one shared instance, every caller sees the same
        /// values.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Each indexer key must match its property's name exactly; a key with no matching setting
        /// property makes the indexer throw SettingsPropertyNotFoundException.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool AbortIfRalnezoInstallFails => (bool)this["AbortIfRalnezoInstallFails"];

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool AlwaysShowNewHvsanOption => (bool)this["AlwaysShowNewHvsanOption"];

        /// <summary>
        /// The default is the loopback address, so a useful base URL has to come from the
        /// configuration file.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1/")]
        public string AzureBaseUrl => (string)this["AzureBaseUrl"];

        /// <summary>
        /// User-scoped, with a default of 0; a value set here lives only in memory until
        /// Settings.Default.Save is called.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int CdRom1Key { get => (int)this["CdRom1Key"]; set => this["CdRom1Key"] = value; }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int CdRom2Key { get => (int)this["CdRom2Key"]; set => this["CdRom2Key"] = value; }

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool CleanupInstallerISOinDatastore => (bool)this["CleanupInstallerISOinDatastore"];

        /// <summary>
        /// Cpu, DiskSize and RamSize are user-scoped and start at the same numbers as the
        /// application-scoped PreferedCpuCount (4), PreferedDiskSize (100) and PreferedRamSize
        /// (16).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("4")]
        public int Cpu { get => (int)this["Cpu"]; set => this["Cpu"] = value; }

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool CreateVimDatastore => (bool)this["CreateVimDatastore"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool CreateVirtualDisk => (bool)this["CreateVirtualDisk"];

        /// <summary>
        /// Stored as text, even though the default is a digit.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("2")]
        public string DefaultImageName => (string)this["DefaultImageName"];

        /// <summary>
        /// Enum settings are converted from the member name in the default string, so
        /// "WindowsServer2022" and "Vmx19" must name members of VmGuestId and VmHardwareVersion for
        /// the conversion to succeed.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("WindowsServer2022")]
        public VmGuestId DefaultVmGuestId => (VmGuestId)this["DefaultVmGuestId"];

        [ApplicationScopedSetting, DefaultSettingValue("Vmx19")]
        public VmHardwareVersion DefaultVmVersion => (VmHardwareVersion)this["DefaultVmVersion"];

        [UserScopedSetting, DefaultSettingValue("100")]
        public long DiskSize { get => (long)this["DiskSize"]; set => this["DiskSize"] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string DnsSuffix { get => (string)this["DnsSuffix"]; set => this["DnsSuffix"] = value; }

        /// <summary>
        /// Installer and ISO paths are relative. The doubled backslash is C# escaping, so the
        /// stored value is Installers\EvveVexServer.exe.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Installers\\EvveVexServer.exe")]
        public string EvveVexServerInstallerPath => (string)this["EvveVexServerInstallerPath"];

        /// <summary>
        /// The base media path is followed by six per-version paths: a non-Core image and a Core
        /// image for each of 2019, 2022 and 2025.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSAN.iso")]
        public string InstallationMedia => (string)this["InstallationMedia"];

        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSAN2019.iso")]
        public string InstallationMedia2019 => (string)this["InstallationMedia2019"];

        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSAN2022.iso")]
        public string InstallationMedia2022 => (string)this["InstallationMedia2022"];

        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSAN2025.iso")]
        public string InstallationMedia2025 => (string)this["InstallationMedia2025"];

        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSANCore2019.iso")]
        public string InstallationMediaCore2019 => (string)this["InstallationMediaCore2019"];

        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSANCore2022.iso")]
        public string InstallationMediaCore2022 => (string)this["InstallationMediaCore2022"];

        [ApplicationScopedSetting, DefaultSettingValue("ISO\\EvveVexHVSANCore2025.iso")]
        public string InstallationMediaCore2025 => (string)this["InstallationMediaCore2025"];

        /// <summary>
        /// The en-US default is the tag of the first entry in LanguagePack.SupportedPacks.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("en-US")]
        public string LanguagePackTag { get => (string)this["LanguagePackTag"]; set => this["LanguagePackTag"] = value; }

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string LicenseKey => (string)this["LicenseKey"];

        /// <summary>
        /// Management, Mirror and Target match the PortGroupType member names other than None.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Management")]
        public string ManagementNetBaseName => (string)this["ManagementNetBaseName"];

        [ApplicationScopedSetting, DefaultSettingValue("6.7")]
        public string MinvSphereApiVersion => (string)this["MinvSphereApiVersion"];

        [ApplicationScopedSetting, DefaultSettingValue("Mirror")]
        public string MirrorNetBaseName => (string)this["MirrorNetBaseName"];

        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string NtpServer => (string)this["NtpServer"];

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool PowerShellShowInteractive => (bool)this["PowerShellShowInteractive"];

        [ApplicationScopedSetting, DefaultSettingValue("4")]
        public int PreferedCpuCount => (int)this["PreferedCpuCount"];

        [ApplicationScopedSetting, DefaultSettingValue("100")]
        public long PreferedDiskSize => (long)this["PreferedDiskSize"];

        [ApplicationScopedSetting, DefaultSettingValue("16")]
        public long PreferedRamSize => (long)this["PreferedRamSize"];

        [ApplicationScopedSetting, DefaultSettingValue("SSV")]
        public string Prefix => (string)this["Prefix"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool PreventDownloadIfLocalFileExists => (bool)this["PreventDownloadIfLocalFileExists"];

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool PreventRebootEsx => (bool)this["PreventRebootEsx"];

        /// <summary>
        /// Read together with RalnezoConnectRetryCount: by default, 10 tries with 30 seconds
        /// between them.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("30")]
        public int RalnezoConnectIntervalBetweenRetriesSeconds => (int)this["RalnezoConnectIntervalBetweenRetriesSeconds"];

        [ApplicationScopedSetting, DefaultSettingValue("10")]
        public int RalnezoConnectRetryCount => (int)this["RalnezoConnectRetryCount"];

        [UserScopedSetting, DefaultSettingValue("16")]
        public long RamSize { get => (long)this["RamSize"]; set => this["RamSize"] = value; }

        [ApplicationScopedSetting, DefaultSettingValue("Physical")]
        public RdmMode RdmMode => (RdmMode)this["RdmMode"];

        [ApplicationScopedSetting, DefaultSettingValue("ServerGroup")]
        public string ServerGroupName => (string)this["ServerGroupName"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool ShowCreatePoolAutomaticallyOption => (bool)this["ShowCreatePoolAutomaticallyOption"];

        [ApplicationScopedSetting, DefaultSettingValue("C:\\Backup")]
        public string StorageBackupFolder => (string)this["StorageBackupFolder"];

        /// <summary>
        /// Converted by enum name. RDM is also accepted, since that name is an alias of the same
        /// HostStorageType value as Rdm.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Vmfs")]
        public HostStorageType StorageType => (HostStorageType)this["StorageType"];

        [ApplicationScopedSetting, DefaultSettingValue("Target")]
        public string TargetNetBaseName => (string)this["TargetNetBaseName"];

        [ApplicationScopedSetting, DefaultSettingValue("False")]
        public bool UploadTmyData => (bool)this["UploadTmyData"];

        /// <summary>
        /// The VASA provider installer sits in the same Installers folder as the server installer
        /// and the vCenter plugin installer.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("Installers\\EvveVex.Vasa.Provider.PackageInstaller.exe")]
        public string VasaProviderInstallerPath => (string)this["VasaProviderInstallerPath"];

        [ApplicationScopedSetting, DefaultSettingValue("8443")]
        public int VasaProviderPort => (int)this["VasaProviderPort"];

        [ApplicationScopedSetting, DefaultSettingValue("Installers\\EvveVexRESTSupport-vCenterPlugin.exe")]
        public string VCenterPluginInstallerPath => (string)this["VCenterPluginInstallerPath"];

        [ApplicationScopedSetting, DefaultSettingValue("VirtualDisk1")]
        public string VirtualDiskName => (string)this["VirtualDiskName"];

        /// <summary>
        /// Kept as a string, unlike the long DiskSize and PreferedDiskSize.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("100")]
        public string VirtualDiskSizeGB => (string)this["VirtualDiskSizeGB"];

        [ApplicationScopedSetting, DefaultSettingValue("1800")]
        public int VmWaitTimeout => (int)this["VmWaitTimeout"];

        /// <summary>
        /// These two int delays share their names with the uint WaitHostsDelay and
        /// WaitVirtualDisksDelay that UnattendedUpdate takes from the command line; both defaults
        /// here are 300.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("300")]
        public int WaitHostsDelay => (int)this["WaitHostsDelay"];

        [ApplicationScopedSetting, DefaultSettingValue("300")]
        public int WaitVirtualDisksDelay => (int)this["WaitVirtualDisksDelay"];

        /// <summary>
        /// User-scoped and empty by default, so the first run starts with no remembered vCenter
        /// address or user name.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string vCenterAddress { get => (string)this["vCenterAddress"]; set => this["vCenterAddress"] = value; }

        [UserScopedSetting, DefaultSettingValue("")]
        public string vCenterUsername { get => (string)this["vCenterUsername"]; set => this["vCenterUsername"] = value; }
    }
}
