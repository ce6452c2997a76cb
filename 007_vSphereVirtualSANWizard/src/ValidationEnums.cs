/*
 * Two enums name the outcomes of network layout checks and the configuration values that
 * validation messages are about.
 */
namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Outcome of a network layout check.
    /// </summary>
    public enum NetValidationResult
    {
        /// <summary>
        /// Passed has the value 0, so a default or unset NetValidationResult reads as a passing
        /// check.
        /// </summary>
        Passed,
        // The layout's checks return Passed; the network section compares with OK.
        OK = Passed,
        /// <summary>
        /// OK shares Passed's value, so InvalidName is 1 and each member after it counts up by one;
        /// putting a new member in the middle renumbers all those below it.
        /// </summary>
        InvalidName,
        InvalidType,
        InvalidNetwork,
        InvalidCidr,
        InvalidDns,
        InvalidGateway,
        InvalidVlanId,
        InvalidCompatitbilityData,
        NetworkOutOfRange,
        NetworkOverlap,
        NetworkSwitchNotFound,
        NetworkTypeNotFound,
        StaticIpNotFound,
        StaticIpNotUnique,
        StaticIpOutOfRange,
        InitiatorIpNotFound,
        InitiatorIpNotUnique,
        InitiatorIpOutOfRange,
        VlanIdNotFound,
        ExpertModeNotEnabled,
        SwitchNicNotFound,
        SwitchNicAmbiguous
    }

    /// <summary>
    /// The configuration value a validation message is about.
    /// </summary>
    public enum ValidationIssue
    {
        /// <summary>
        /// TargetHosts has the value 0, so it is what a default ValidationIssue holds.
        /// </summary>
        TargetHosts,
        TargetHostsCount,
        TargetDatastore,
        AvailableDisks,
        ApiVersion,
        CpuCount,
        LowCpuCount,
        InsufficientCpuCount,
        RamSize,
        LowRamSize,
        InsufficientRamSize,
        DiskSize,
        InsufficientDiskSize,
        InstallationMedia,
        LicenseKey,
        Network,
        NicLinkDown,
        NtpServer,
        Password,
        RalnezoAdminPassword,
        RalnezoUserName,
        UserName,
        StorageBackupFolder,
        TimeZone,
        VmGuestId,
        VmHardwareVersion,
        VmPrefix
    }
}
