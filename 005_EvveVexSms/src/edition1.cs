namespace EvveVex.Sms
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class CannotChangeHaSettingsForFtSecondary : VmFaultToleranceIssue
    {

        private ManagedObjectReference vmField;

        private string vmNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ManagedObjectReference vm
        {
            get => vmField;
            set => vmField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string vmName
        {
            get => vmNameField;
            set => vmNameField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class CannotChangeDrsBehaviorForFtSecondary : VmFaultToleranceIssue
    {

        private ManagedObjectReference vmField;

        private string vmNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ManagedObjectReference vm
        {
            get => vmField;
            set => vmField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string vmName
        {
            get => vmNameField;
            set => vmNameField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigIncompatibleForFaultTolerance))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareCompatibilityIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WakeOnLanNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareVersionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumVirtualCpusNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughCpus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughLogicalCpus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemorySizeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemorySizeNotRecommended))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsVmotionIncompatibleFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IDEDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskModeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMINotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedBusControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteDeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RawDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysCompatRDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonPersistentDisksNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileBackedPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceBackingNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskBlocksNotFullyProvisioned))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnusedVirtualDiskBlocksNotScrubbed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceCpuIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible81EDX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible1ECX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuCompatibilityUnknown))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppPropertyFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotUserConfigurableProperty))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoVcManagedIpConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoAvailableIp))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingNetworkIpConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidPropertyValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnconfiguredPropertyValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidPropertyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidNetworkInType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppNotRunning))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedVmxLocation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedDatastore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SoftRuleVioCorrectionImpact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SoftRuleVioCorrectionDisallowed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RuleViolation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotSupportedOnDatastore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumVirtualCpusIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoCompatibleSoftAffinityHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoCompatibleHardAffinityHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemoryHotPlugNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidVmConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmWwnConflict))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsupportedGuest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManyDevices))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SwapPlacementOverrideNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceSpec))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MissingController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceOperation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDeviceBacking))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedDiskModeChange))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceUnsupportedForVmVersion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceUnsupportedForVmPlatform))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotFound))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceHotPlugNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidSnapshotFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidDiskFormat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenericVmConfigFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceCannotEditMem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EightHostLimitViolated))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuHotPlugNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotDisableSnapshot))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmComponent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMPointsToInaccessibleDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessNetwork))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMOnVirtualIntranet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMOnConflictDVPort))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LegacyNetworkInterfaceInUse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DestinationSwitchFull))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotAccessVmConfig))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmHostAffinityRuleViolation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmConfigIncompatibleForRecordReplay))]
    public partial class VmConfigFault : VimFault
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class VmHostAffinityRuleViolation : VmConfigFault
    {

        private string vmNameField;

        private string hostNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string vmName
        {
            get => vmNameField;
            set => vmNameField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string hostName
        {
            get => hostNameField;
            set => hostNameField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class VmConfigIncompatibleForRecordReplay : VmConfigFault
    {

        private LocalizedMethodFault faultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public LocalizedMethodFault fault
        {
            get => faultField;
            set => faultField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class VmConfigIncompatibleForFaultTolerance : VmConfigFault
    {

        private LocalizedMethodFault faultField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public LocalizedMethodFault fault
        {
            get => faultField;
            set => faultField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WakeOnLanNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHardwareVersionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NumVirtualCpusNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughCpus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughLogicalCpus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemorySizeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MemorySizeNotRecommended))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsVmotionIncompatibleFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IDEDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskModeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMINotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedBusControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteDeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RawDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysCompatRDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonPersistentDisksNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileBackedPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceBackingNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskBlocksNotFullyProvisioned))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnusedVirtualDiskBlocksNotScrubbed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceCpuIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible81EDX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuIncompatible1ECX))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CpuCompatibilityUnknown))]
    public partial class VirtualHardwareCompatibilityIssue : VmConfigFault
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class VirtualHardwareVersionNotSupported : VirtualHardwareCompatibilityIssue
    {
        private string hostNameField;

        private ManagedObjectReference hostField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string hostName
        {
            get => hostNameField;
            set => hostNameField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ManagedObjectReference host
        {
            get => hostField;
            set => hostField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class NumVirtualCpusNotSupported : VirtualHardwareCompatibilityIssue
    {

        private int maxSupportedVcpusDestField;

        private int numCpuVmField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int maxSupportedVcpusDest
        {
            get => maxSupportedVcpusDestField;
            set => maxSupportedVcpusDestField = value;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int numCpuVm
        {
            get => numCpuVmField;
            set => numCpuVmField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotEnoughLogicalCpus))]
    public partial class NotEnoughCpus : VirtualHardwareCompatibilityIssue
    {

        private int numCpuDestField;

        private int numCpuVmField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int numCpuDest
        {
            get => numCpuDestField;
            set => numCpuDestField = value;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int numCpuVm
        {
            get => numCpuVmField;
            set => numCpuVmField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class NotEnoughLogicalCpus : NotEnoughCpus
    {

        private ManagedObjectReference hostField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ManagedObjectReference host
        {
            get => hostField;
            set => hostField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class MemorySizeNotSupported : VirtualHardwareCompatibilityIssue
    {

        private int memorySizeMBField;

        private int minMemorySizeMBField;

        private int maxMemorySizeMBField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int memorySizeMB
        {
            get => memorySizeMBField;
            set => memorySizeMBField = value;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int minMemorySizeMB
        {
            get => minMemorySizeMBField;
            set => minMemorySizeMBField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int maxMemorySizeMB
        {
            get => maxMemorySizeMBField;
            set => maxMemorySizeMBField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class MemorySizeNotRecommended : VirtualHardwareCompatibilityIssue
    {

        private int memorySizeMBField;

        private int minMemorySizeMBField;

        private int maxMemorySizeMBField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int memorySizeMB
        {
            get => memorySizeMBField;
            set => memorySizeMBField = value;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int minMemorySizeMB
        {
            get => minMemorySizeMBField;
            set => minMemorySizeMBField = value;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int maxMemorySizeMB
        {
            get => maxMemorySizeMBField;
            set => maxMemorySizeMBField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class DrsVmotionIncompatibleFault : VirtualHardwareCompatibilityIssue
    {

        private ManagedObjectReference hostField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ManagedObjectReference host
        {
            get => hostField;
            set => hostField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IDEDiskNotSupported))]
    public partial class DiskNotSupported : VirtualHardwareCompatibilityIssue
    {

        private int diskField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int disk
        {
            get => diskField;
            set => diskField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskModeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMINotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedBusControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteDeviceNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RawDiskNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PhysCompatRDMNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonPersistentDisksNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FileBackedPortNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceControllerNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeviceBackingNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskBlocksNotFullyProvisioned))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnusedVirtualDiskBlocksNotScrubbed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DVPortNotSupported))]
    public partial class DeviceNotSupported : VirtualHardwareCompatibilityIssue
    {

        private string deviceField;

        private string reasonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string device
        {
            get => deviceField;
            set => deviceField = value;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string reason
        {
            get => reasonField;
            set => reasonField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class VirtualDiskModeNotSupported : DeviceNotSupported
    {

        private string modeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string mode
        {
            get => modeField;
            set => modeField = value;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:vim25")]
    public partial class DeviceControllerNotSupported : DeviceNotSupported
    {

        private string controllerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string controller
        {
            get => controllerField;
            set => controllerField = value;
        }
    }
}
