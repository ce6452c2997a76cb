/*
 * Backs the wizard section that sets up the VM deployed on each target host: CPU, RAM, disk, time
 * zone, language pack, two passwords, NTP server, DNS suffix, server group name and storage type.
 * The constructor copies the section's Config into private fields (SetValues), validates them, and
 * builds the read-only summary Parameters (SetParameters), in that order. Property setters raise
 * change notifications, and StorageType also refreshes the three booleans derived from it. Apply
 * writes the fields back to Config and to each inventory host, then rebuilds Parameters. Discard
 * reloads the fields from Config and revalidates. Validate gathers errors and warnings into
 * ValidationResults, including checks of the requested CPU, RAM and disk against each target
 * host's available resources.
 */
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Telemetry.Common;
using static EvveVex.SmartDeployment.Telemetry.Common.Clients.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Editing model over a VmConfigurationSection: Config from the base class holds the saved
    /// state, and the private fields below hold pending edits until Apply copies them across.
    /// </summary>
    public class VmSectionViewModel : SectionViewModel<VmConfigurationSection>
    {
        private string _ntpServer;
        private int _cpuCount;
        private long _ramSize;
        private long _diskSize;
        private TimeZoneInfo _timeZone;
        private LanguagePack _selectedLanguagePack;
        private SecureString _password;
        private SecureString _ralnezoAdminPassword;
        private bool _registerVCenterAsHost;
        private bool _autoCreatePool;
        private string _dnsSuffix;
        private string _serverGroupName;
        private StorageTypeViewModel _storageType;
        /// <summary>
        /// One wrapper per inventory host, including hosts that are not deployment targets; rebuilt
        /// by SetValues and read by Apply, Validate and Hosts.
        /// </summary>
        private HostStorageServerName[] _hosts;
        /// <summary>
        /// Plain-text copies of the two passwords; Validate checks these strings, not the
        /// SecureString fields.
        /// </summary>
        private string _vmPasswordText;
        private string _ralnezoAdminPasswordText;

        /// <summary>
        /// SelectedLanguage looks up entries in this list by Description, and SetValues, Apply and
        /// SetParameters look them up by LanguageTag.
        /// </summary>
        public List<LanguagePack> SupportedLanguagePacks { get; } = LanguagePack.SupportedPacks;

        public VmSectionViewModel(VmConfigurationSection config) : base(config)
        {
            // Initialize must run here so that the fields, ValidationResults and Parameters are
            // filled before the view binds to them.
            Initialize();
        }

        /// <summary>
        /// Builds a new array on each read, keeping only deployment targets; TmyEventParams reports
        /// custom VM names from it.
        /// </summary>
        public HostStorageServerName[] Hosts => _hosts.Where(h => h.Parent.IsDeploymentTarget).ToArray();

        public string NtpServer
        {
            get => _ntpServer;
            set
            {
                _ntpServer = value;
                // Unlike most setters here, this raises the notification even when the value is
                // unchanged.
                OnPropertyChanged(nameof(NtpServer));
            }
        }

        public int CpuCount
        {
            get => _cpuCount;
            set
            {
                if (_cpuCount == value)
                    return;
                _cpuCount = value;
                OnPropertyChanged(nameof(CpuCount));
            }
        }

        public long RamSize
        {
            get => _ramSize;
            set
            {
                if (_ramSize == value)
                    return;
                _ramSize = value;
                OnPropertyChanged(nameof(RamSize));
            }
        }

        public long DiskSize
        {
            get => _diskSize;
            set
            {
                if (_diskSize == value)
                    return;
                _diskSize = value;
                OnPropertyChanged(nameof(DiskSize));
            }
        }

        public TimeZoneInfo TimeZone
        {
            get => _timeZone;
            set
            {
                // The static Equals is used so that a null on either side compares without
                // throwing.
                if (Equals(_timeZone, value))
                    return;
                _timeZone = value;
                OnPropertyChanged(nameof(TimeZone));
            }
        }

        public string SelectedLanguage
        {
            // Null when no supported pack is selected, which is the case Validate's language-tag
            // checks handle.
            get => _selectedLanguagePack?.Description;
            set
            {
                var description = value;
                // A description that matches no supported pack leaves the selection null, and
                // Apply then takes the admin account name from the en-US pack.
                _selectedLanguagePack = SupportedLanguagePacks.FirstOrDefault(x => x.Description == description);
                OnPropertyChanged(nameof(SelectedLanguage));
            }
        }

        public string VmPasswordText
        {
            get => _vmPasswordText;
            set
            {
                // Setting the text leaves Password untouched; the text and the SecureString are
                // kept separately.
                _vmPasswordText = value;
                OnPropertyChanged(nameof(VmPasswordText));
            }
        }

        public string RalnezoAdminPasswordText
        {
            get => _ralnezoAdminPasswordText;
            set
            {
                _ralnezoAdminPasswordText = value;
                OnPropertyChanged(nameof(RalnezoAdminPasswordText));
            }
        }

        public SecureString Password
        {
            get => _password;
            set
            {
                // Only the reference is compared, so assigning a new SecureString with the same
                // content still counts as a change.
                if (ReferenceEquals(_password, value))
                    return;
                _password = value;
                OnPropertyChanged(nameof(Password));
            }
        }

        public SecureString RalnezoAdminPassword
        {
            get => _ralnezoAdminPassword;
            set
            {
                if (ReferenceEquals(_ralnezoAdminPassword,value))
                    return;
                _ralnezoAdminPassword = value;
                OnPropertyChanged(nameof(RalnezoAdminPassword));
            }
        }

        public bool RegisterVCenterAsHost
        {
            get => _registerVCenterAsHost;
            set
            {
                if (_registerVCenterAsHost == value)
                    return;
                _registerVCenterAsHost = value;
                OnPropertyChanged(nameof(RegisterVCenterAsHost));
            }
        }

        public bool AutoCreatePool
        {
            get => _autoCreatePool;
            set
            {
                if (_autoCreatePool == value)
                    return;
                _autoCreatePool = value;
                OnPropertyChanged(nameof(AutoCreatePool));
            }
        }

        public string DnsSuffix
        {
            get => _dnsSuffix;
            set
            {
                // The untrimmed input is compared with the stored, trimmed value. For example,
                // stored "corp" and input " corp " differ, so the value is stored as "corp" and
                // the notification fires anyway.
                if (_dnsSuffix == value) return;
                _dnsSuffix = value?.Trim();
                OnPropertyChanged(nameof(DnsSuffix));
            }
        }

        public string ServerGroupName
        {
            get => _serverGroupName;
            set
            {
                if (_serverGroupName == value) return;
                // Trimmed as it is stored, like DnsSuffix; Apply trims it again.
                _serverGroupName = value?.Trim();
                OnPropertyChanged(nameof(ServerGroupName));
            }
        }

        public StorageTypeViewModel StorageType
        {
            get => _storageType;
            set
            {
                if (_storageType == value)
                    return;
                _storageType = value;
                // The three boolean properties are computed from StorageType, so bound controls
                // need their own notifications when it changes.
                OnPropertyChanged(nameof(StorageType));
                OnPropertyChanged(nameof(IsRdmPhysical));
                OnPropertyChanged(nameof(IsRdmVirtual));
                OnPropertyChanged(nameof(IsVmfs));
            }
        }
        /// <summary>
        /// Three visibility flags: the first two come from application settings, and the third
        /// shows the server group name only for a fresh deployment.
        /// </summary>
        public bool IsCreatePoolAutomaticallyVisible => Properties.Settings.Default.ShowCreatePoolAutomaticallyOption;
        public bool IsRdmVirtualVisible => Properties.Settings.Default.RdmMode == RdmMode.Virtual;
        public bool IsServerGroupNameVisible => Config.IsFreshDeployment;

        public bool IsRdmPhysical
        {
            get => StorageType == StorageTypeViewModel.RdmPhysical;
            // Setting false leaves StorageType unchanged, so when a radio option is unchecked the
            // selection stays as it is; only the option being checked changes it.
            set => StorageType = value ? StorageTypeViewModel.RdmPhysical : StorageType;
        }

        public bool IsRdmVirtual
        {
            get => StorageType == StorageTypeViewModel.RdmVirtual;
            set => StorageType = value ? StorageTypeViewModel.RdmVirtual : StorageType;
        }

        public bool IsVmfs
        {
            get => StorageType == StorageTypeViewModel.Vmfs;
            set => StorageType = value ? StorageTypeViewModel.Vmfs : StorageType;
        }

        public void Apply()
        {
            // Copies the edited values into Config; Validate is expected to have passed first,
            // since nothing here checks the values.
            Config.NtpServer = NtpServer;
            Config.CpuCount = CpuCount;
            Config.RamSize = RamSize;
            Config.DiskSize = DiskSize;
            Config.TimeZone = TimeZone.Id;
            Config.LanguagePackTag = _selectedLanguagePack?.LanguageTag;
            // When no pack is selected, the admin account name comes from the pack tagged en-US.
            Config.UserName = _selectedLanguagePack?.AdminAccountName ?? SupportedLanguagePacks.First(x => x.LanguageTag == "en-US").AdminAccountName;
            Config.RalnezoUserName = "RalnezoAdmin";
            Config.Password = Password;
            Config.RalnezoAdminPassword = RalnezoAdminPassword;
            Config.RegisterVCenterAsHost = RegisterVCenterAsHost;
            Config.AutoCreatePool = AutoCreatePool;
            Config.DnsSuffix = DnsSuffix?.Trim();
            Config.ServerGroupName = ServerGroupName?.Trim();
            // Both RDM options map to HostStorageType.Rdm, and RdmMode records which one was
            // chosen; for VMFS, RdmMode is left as it was.
            if (IsVmfs)
            {
                Config.HostStorageType = HostStorageType.Vmfs;
            }
            else
            {
                Config.HostStorageType = HostStorageType.Rdm;
                Config.RdmMode = IsRdmPhysical ? RdmMode.Physical : RdmMode.Virtual;
            }

            // Walks every inventory host, not just deployment targets, copying the custom VM name
            // and InstallVCP flag onto the host's Parent.
            foreach (var host in _hosts)
            {
                // Update custom VM names in config
                host.Parent.VmName = host.CustomVmName;
                host.Parent.InstallVCP = host.InstallVCP;
            }

            // Rebuilds the summary from the values just written. SetParameters also reassigns
            // Config.UserName and fills a null LanguagePackTag from settings, so those two values
            // end up as SetParameters computes them.
            SetParameters();
        }

        public void Discard()
        {
            // SetValues writes the fields directly and raises no property-change notifications,
            // and it builds new host wrappers, which drops any unapplied VM name edits.
            SetValues();
            Validate();
        }

        public override bool Validate()
        {
            // Every check runs with no early exit, so all issues are reported together. Only Error
            // results clear isValid; warnings are listed but do not block.
            var isValid = true;

            var valResults = new List<ConfigValidationResultViewModel>();

            if (CpuCount < VmConfigurationSection.MinCpuCount)
            {
                var valResult = new ConfigValidationResultViewModel(
                    string.Format(Properties.Resources.VmConfigMinCpuCount, VmConfigurationSection.MinCpuCount),
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;
            }

            // The minimum and preferred checks are independent, so a count below both limits
            // produces an error and a warning.
            if (CpuCount < Config.PreferedCpuCount)
            {
                var valResult = new ConfigValidationResultViewModel(
                    string.Format(Properties.Resources.VmConfigPreferedCpuCount, Config.PreferedCpuCount),
                    IssueSeverity.Warning);
                valResults.Add(valResult);
            }

            if (RamSize < VmConfigurationSection.MinRamSize)
            {
                var valResult = new ConfigValidationResultViewModel(
                    string.Format(Properties.Resources.VmConfigMinRamSize, VmConfigurationSection.MinRamSize),
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;
            }

            if (RamSize < Config.PreferedRamSize)
            {
                var valResult = new ConfigValidationResultViewModel(
                    string.Format(Properties.Resources.VmConfigPreferedRamSize, Config.PreferedRamSize),
                    IssueSeverity.Warning);
                valResults.Add(valResult);
            }

            if (DiskSize < VmConfigurationSection.MinDiskSize)
            {
                var valResult = new ConfigValidationResultViewModel(
                    string.Format(Properties.Resources.VmConfigMinDiskSize, VmConfigurationSection.MinDiskSize),
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;
            }

            if (TimeZone == null)
            {
                var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.VmConfigTimeZoneNotSet,
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;
            }

            // This warning depends only on the application-wide flag, not on any field of this
            // section.
            if (OblaVio.App.InstallVasaProvider)
            {
                var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.SystemManagedMirroringEnabledNotSet,
                    IssueSeverity.Warning);
                valResults.Add(valResult);
            }

            // Runs only when no pack is selected. An empty tag gives the not-set error. Any other
            // tag, null included, that matches no supported pack's LanguageTag gives the
            // invalid-tag error. A valid tag in Config produces no error.
            if (SelectedLanguage == null)
            {
                if (string.Equals(Config.LanguagePackTag, string.Empty))
                {
                    var valResult = new ConfigValidationResultViewModel(
                        Properties.Resources.VmConfigLanguagePackTagNotSet,
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
                else if (!LanguagePack.SupportedPacks.Exists(x => x.LanguageTag == Config.LanguagePackTag))
                {
                    var valResult = new ConfigValidationResultViewModel(
                        Properties.Resources.VmConfigLanguagePackTagInvalid,
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
            }

            // Blank or whitespace-only text is rejected before the complexity rule in
            // VmConfigurationSection.ValidatePassword is applied.
            if (string.IsNullOrWhiteSpace(VmPasswordText))
            {
                var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.VmConfigEmptyPassword,
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;

            }
            else
            {
                if (!VmConfigurationSection.ValidatePassword(VmPasswordText))
                {
                    var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.VmConfigPasswordComplexity,
                    IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
            }

            // Same two-step check for the second password, reporting the same complexity message
            // as the VM password.
            if (string.IsNullOrWhiteSpace(RalnezoAdminPasswordText))
            {
                var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.RalnezoAdminEmptyPassword,
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;

            }
            else
            {
                if (!VmConfigurationSection.ValidatePassword(RalnezoAdminPasswordText))
                {
                    var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.VmConfigPasswordComplexity,
                    IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
            }

            // Required even when IsServerGroupNameVisible is false and the field is hidden.
            if (string.IsNullOrWhiteSpace(ServerGroupName))
            {
                var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.ServerGroupNameInvalid,
                    IssueSeverity.Error);
                valResults.Add(valResult);
                isValid = false;

            }

            // VMFS is allowed, but it always adds a disclaimer warning.
            if (StorageType == StorageTypeViewModel.Vmfs)
            {
                var valResult = new ConfigValidationResultViewModel(
                    Properties.Resources.VmfsDisclaimer,
                    IssueSeverity.Warning);
                valResults.Add(valResult);
            }

            // A blank NTP server is acceptable only if every deployment target already has at
            // least one non-empty entry in its host NTP list. For example, if hosts A and B have a
            // null list or only empty entries, the error ends with "A, B".
            if (string.IsNullOrEmpty(NtpServer))
            {
                List<string> notSetNtpHosts = _hosts.Where(h => h.Parent.IsDeploymentTarget).Where(h => h.Parent.HostSettings.NtpServers?.FirstOrDefault(ntp => !string.IsNullOrEmpty(ntp)) == null).Select(h => h.Parent.Name).ToList();
                if (notSetNtpHosts.Count > 0) //there are hosts without an NTP server
                {
                    var valResult = new ConfigValidationResultViewModel(
                        "NTP server cannot be empty because it is not defined on these hosts: " +
                        string.Join(", ", notSetNtpHosts),
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
            }

            // Guest configuration
            var guestSec = Config.Configuration.GetSection<GuestConfigurationSection>();
            // Stays 0 when the installation media path does not exist, so only the disk itself is
            // counted.
            var installerSize = 0L;
            if (File.Exists(guestSec.InstallationMedia))
            {
                var inf = new FileInfo(guestSec.InstallationMedia);
                installerSize = inf.Length;
            }

            // Bytes needed on each datastore: DiskSize is scaled as gibibytes, with one extra,
            // plus the installer. For example, DiskSize 40 gives 41 × 1024³ = 44,023,414,784 bytes
            // plus the media file's length.
            var required = (DiskSize + 1) * 1024L * 1024L * 1024L + installerSize;

            // Iterates Config.Configuration.TargetHosts, a different collection from the _hosts
            // wrappers.
            foreach (var hostEntity in Config.Configuration.TargetHosts)
            {
                var resources = hostEntity.AvailableResources;
                // When resources is null the lifted comparison is false and the check is skipped.
                // The <= means a host needs strictly more CPUs than requested: asking for 8 on an
                // 8-CPU host fails.
                if (resources?.CpuCount <= CpuCount)
                {
                    //Host has less CPU than requested
                    var valResult = new ConfigValidationResultViewModel(
                        string.Format(Properties.Resources.VmConfigInsufficientResources,
                            Properties.Resources.ResourceCpu, hostEntity.Name),
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }

                // The requested RamSize is multiplied by 1024 before being compared with the
                // host's RamSize; for example, 16 becomes 16384.
                if (resources?.RamSize < RamSize * 1024)
                {
                    //Host has less RAM than requested
                    var valResult = new ConfigValidationResultViewModel(
                        string.Format(Properties.Resources.VmConfigInsufficientResources,
                            Properties.Resources.ResourceRam, hostEntity.Name),
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }

                var datastore = hostEntity.Storage.TargetDatastore;
                // A missing datastore is only logged. The free-space comparison below is then
                // false, so it adds no validation result.
                if (datastore == null)
                {
                    Log.LogError("No target datastore for host " + hostEntity.Name);
                }
                else
                {
                    // Both figures are divided by 1024 twice so they appear in megabytes.
                    Log.LogInfo(
                        $"Datastore free space {hostEntity.Name}/{datastore?.name} {datastore?.freeSpace / 1024 / 1024:N2}Mb Needed: {required / 1024 / 1024:N2} Mb");
                }

                if (datastore?.freeSpace < required)
                {
                    //Host has less datastore free space than needed
                    var valResult = new ConfigValidationResultViewModel(
                        string.Format(Properties.Resources.VmConfigInsufficientStorage,
                            datastore?.name, hostEntity.Name),
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
            }

            // Starts from the names of non-target hosts, and each accepted target name is
            // appended. A later target whose name matches an earlier one, ignoring case, is
            // rejected, while the first one passes: "node-1" is accepted and a following "NODE-1"
            // fails.
            var vmNames = _hosts.Where(host => !host.Parent.IsDeploymentTarget).Select(host => host.CustomVmName).ToList();

            foreach (var host in _hosts.Where(host => host.Parent.IsDeploymentTarget))
            {
                // A name is valid when it is non-empty, at most 15 characters, contains only
                // letters, digits and hyphens (char.IsLetterOrDigit also accepts non-ASCII
                // letters), and is not already taken.
                if (string.IsNullOrEmpty(host.CustomVmName) ||
                    host.CustomVmName.Length > 15 ||
                    host.CustomVmName.Any(c => !char.IsLetterOrDigit(c) && !c.Equals('-')) ||
                    vmNames.Contains(host.CustomVmName, StringComparer.OrdinalIgnoreCase))
                {
                    var valResult = new ConfigValidationResultViewModel(
                        string.Format(Properties.Resources.CustomVmNameInvalid,
                            host.Parent.Name),
                        IssueSeverity.Error);
                    valResults.Add(valResult);
                    isValid = false;
                }
                else
                {
                    vmNames.Add(host.CustomVmName);
                }
            }

            // Replaces the whole result set, so issues from a previous run do not linger.
            ValidationResults = valResults.ToArray();

            return isValid;
        }

        private void Initialize()
        {
            // The order matters: SetValues fills the fields Validate reads, and SetParameters runs
            // last while Parameters is still unset, so the password notes start with ShowNote
            // true.
            DisplayName = Properties.Resources.VmConfigDisplayName;
            SetValues();
            Validate();
            SetParameters();
        }

        private void SetValues()
        {
            _cpuCount = Config.CpuCount;
            _ramSize = Config.RamSize;
            _diskSize = Config.DiskSize;
            // Matches the stored Id exactly (ordinal, case-sensitive), whereas SetParameters
            // ignores case. With no match, TimeZone is null and Validate reports the time zone as
            // not set.
            _timeZone = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(z => z.Id.Equals(Config.TimeZone));
            // A null tag in Config falls back to the default from application settings. The
            // default is not written back here, only in SetParameters.
            var languageTag = Config.LanguagePackTag ??
                               Properties.Settings.Default.LanguagePackTag;
            _selectedLanguagePack =
                SupportedLanguagePacks.FirstOrDefault(x => x.LanguageTag == languageTag);
            _password = Config.Password;
            _ralnezoAdminPassword = Config.RalnezoAdminPassword;
            // The plain-text copies are what Validate checks; a null password leaves the text
            // null, which counts as empty.
            _vmPasswordText = Config.Password?.ToUnsecureString();
            _ralnezoAdminPasswordText = Config.RalnezoAdminPassword?.ToUnsecureString();
            _registerVCenterAsHost = Config.RegisterVCenterAsHost;
            _autoCreatePool = Config.AutoCreatePool;
            _ntpServer = Config.NtpServer;
            _dnsSuffix = Config.DnsSuffix?.Trim();
            _serverGroupName = Config.ServerGroupName?.Trim();
            if (Config.HostStorageType == HostStorageType.Vmfs)
            {
                _storageType = StorageTypeViewModel.Vmfs;
            }
            else
            {
                // Any non-VMFS storage type whose RdmMode is not Physical is shown as RDM virtual.
                _storageType = Config.RdmMode == RdmMode.Physical ? 
                    StorageTypeViewModel.RdmPhysical : 
                    StorageTypeViewModel.RdmVirtual;
            }

            // ReSharper disable once PossibleNullReferenceException
            _hosts = Config.Configuration.Inventory?.Select(h => new HostStorageServerName(h)).ToArray() ?? new HostStorageServerName[0];
        }

        private void SetParameters()
        {
            // Matches the time zone ignoring case and shows its display name, or the not-set text
            // when there is no match.
            var tz = TimeZoneInfo.GetSystemTimeZones().FirstOrDefault(z => z.Id.Equals(Config.TimeZone, StringComparison.OrdinalIgnoreCase));
            var timeZone = tz?.DisplayName ?? Properties.Resources.ConfigParamNotSet;

            var languageTag = Config.LanguagePackTag ??
                              Properties.Settings.Default.LanguagePackTag;
            // Side effect on Config: the resolved tag, possibly the settings default, is stored.
            Config.LanguagePackTag = languageTag;
            var languagePack = SupportedLanguagePacks.FirstOrDefault(x => x.LanguageTag == languageTag);
            var languagePackDescription = languagePack?.Description ?? Properties.Resources.ConfigParamNotSet;
            const string defaultAminAccount = "Administrator";
            // Falls back to "Administrator" when no pack matches, unlike Apply, which falls back
            // to the en-US pack's account name.
            Config.UserName = languagePack?.AdminAccountName ?? defaultAminAccount;
            Config.RalnezoUserName = "RalnezoAdmin";
            bool isVmPassGenerated;
            string vmPass;
            // A null or zero-length password is shown as not set and never counts as generated.
            if (Config.Password == null || Config.Password.Length == 0)
            {
                isVmPassGenerated = false;
                vmPass = Properties.Resources.ConfigParamNotSet;
            }
            else
            {
                // The password is shown in clear text only when it equals
                // Config.GeneratedPassword; otherwise the summary shows the VmConfigPassValue
                // text.
                isVmPassGenerated = Config.Password.ToUnsecureString().Equals(Config.GeneratedPassword?.ToUnsecureString());
                vmPass = isVmPassGenerated ? Config.Password.ToUnsecureString() : Properties.Resources.VmConfigPassValue;
            }

            bool isRalnezoAdminPassGenerated;
            string ralnezoAdminPass;
            if (Config.RalnezoAdminPassword == null || Config.RalnezoAdminPassword.Length == 0)
            {
                isRalnezoAdminPassGenerated = false;
                ralnezoAdminPass = Properties.Resources.ConfigParamNotSet;
            }
            else
            {
                // The second password is compared with the same GeneratedPassword as the VM
                // password.
                isRalnezoAdminPassGenerated = Config.RalnezoAdminPassword.ToUnsecureString().Equals(Config.GeneratedPassword?.ToUnsecureString());
                ralnezoAdminPass = isRalnezoAdminPassGenerated ? Config.RalnezoAdminPassword.ToUnsecureString() : Properties.Resources.VmConfigPassValue;
            }
            // Looks up the previous summary entry by display name to carry its ShowNote state
            // over; on the first call Parameters is null, so the note defaults to shown.
            var passParam = Parameters?.First(p => string.Equals(p.DisplayName, Properties.Resources.VmConfigPass, StringComparison.OrdinalIgnoreCase));
            var ralnezoAdminPassParam = Parameters?.First(p => string.Equals(p.DisplayName, Properties.Resources.RalnezoAdminPassword, StringComparison.OrdinalIgnoreCase));
            // A generated password gets a parameter that carries the note text, the ShowNote
            // state, a true flag and this view model; any other password gets a plain name/value
            // entry.
            var passParameter = isVmPassGenerated
                ? new ConfigParameterViewModel(Properties.Resources.VmConfigPass, vmPass,
                    Properties.Resources.VmConfigPassNote, passParam?.ShowNote ?? true, true, this)
                : new ConfigParameterViewModel(Properties.Resources.VmConfigPass, vmPass);

            var ralnezoAdminPassParameter = isRalnezoAdminPassGenerated
                ? new ConfigParameterViewModel(Properties.Resources.RalnezoAdminPassword, ralnezoAdminPass,
                    Properties.Resources.VmConfigPassNote, ralnezoAdminPassParam?.ShowNote ?? true, true, this)
                : new ConfigParameterViewModel(Properties.Resources.RalnezoAdminPassword, ralnezoAdminPass);
            // The Insert indexes below depend on this order of 11 entries: indexes 0 to 7 run from
            // CPU to the second password, then register-vCenter at 8, DNS suffix at 9 and storage
            // type at 10.
            var parameters = new List<ConfigParameterViewModel>
            {
                new ConfigParameterViewModel(Properties.Resources.VmConfigCpu, Config.CpuCount),
                new ConfigParameterViewModel(Properties.Resources.VmConfigRam, Config.RamSize),
                new ConfigParameterViewModel(Properties.Resources.VmConfigDisk, Config.DiskSize),
                new ConfigParameterViewModel(Properties.Resources.VmConfigTime, timeZone),
                new ConfigParameterViewModel(Properties.Resources.VmConfigLanguagePack, languagePackDescription),
                new ConfigParameterViewModel(Properties.Resources.NtpServerText, Config.NtpServer),
                passParameter,
                ralnezoAdminPassParameter,
                new ConfigParameterViewModel(Properties.Resources.VmConfigRegisterVcenter,
                    Config.RegisterVCenterAsHost
                        ? Properties.Resources.OptionYes
                        : Properties.Resources.OptionNo),
                new ConfigParameterViewModel(Properties.Resources.VmConfigDnsSuffix, Config.DnsSuffix),
                new ConfigParameterViewModel(Properties.Resources.VmConfigStorageType,
                    ConfigHostStorageTypeToString())
            };
            if (IsCreatePoolAutomaticallyVisible)
            {
                // Index 8 places auto-create-pool right after the two passwords, pushing
                // register-vCenter to 9, DNS suffix to 10 and storage type to 11.
                parameters.Insert(8, new ConfigParameterViewModel(Properties.Resources.VmConfigAutoCreatePool,
                    (Config.AutoCreatePool
                        ? Properties.Resources.OptionYes
                        : Properties.Resources.OptionNo)));
            }

            if (IsServerGroupNameVisible)
            {
                // If the pool entry was inserted, index 10 puts the server group name before DNS
                // suffix; if not, it goes after DNS suffix and before storage type.
                parameters.Insert(10, new ConfigParameterViewModel(Properties.Resources.CustomServerGroupName,
                    Config.ServerGroupName));
            }

            Parameters = parameters.ToArray();
        }

        public string ConfigHostStorageTypeToString()
        {
            // Maps the stored storage type and RDM mode to one of three display strings, in the
            // same way SetValues maps them to StorageTypeViewModel.
            return  Config.HostStorageType == HostStorageType.Vmfs ?
                Properties.Resources.VmConfigStorageTypeVmfs :
                (Config.RdmMode == RdmMode.Physical ? Properties.Resources.VmConfigStorageTypeRdmPhysical : Properties.Resources.VmConfigStorageTypeRdmVirtual);
        }

        /// <summary>
        /// Takes the base event parameters, removes the one named after VmConfigPass, and adds two
        /// entries: a newline-joined list with one HypervizorComputerName per deployment target
        /// (host name as Id, custom VM name as ComputerName), and a VmConfigPass entry whose Value
        /// is Password.
        /// </summary>
        public override TmyEventParam[] TmyEventParams =>
            base.TmyEventParams
                .Where(p => p.Name != Properties.Resources.VmConfigPass)
                 .Union(new []
                     {
                         new TmyEventParam
                         {
                             Name = "Hosts_ComputerName",
                             Value = string.Join(Environment.NewLine, Hosts.Select(h => new HypervizorComputerName { Id = h.Parent.Name, ComputerName = h.CustomVmName }))
                         },
                         new TmyEventParam
                         {
                             Name = Properties.Resources.VmConfigPass,
                             Value = Password
                         }
                     })
                .ToArray();
    }
}
