namespace spbmApi {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigInfo : DynamicData {
        
        private string changeVersionField;
        
        private System.DateTime modifiedField;
        
        private string nameField;
        
        private string guestFullNameField;
        
        private string versionField;
        
        private string uuidField;
        
        private string instanceUuidField;
        
        private long[] npivNodeWorldWideNameField;
        
        private long[] npivPortWorldWideNameField;
        
        private string npivWorldWideNameTypeField;
        
        private short npivDesiredNodeWwnsField;
        
        private bool npivDesiredNodeWwnsFieldSpecified;
        
        private short npivDesiredPortWwnsField;
        
        private bool npivDesiredPortWwnsFieldSpecified;
        
        private bool npivTemporaryDisabledField;
        
        private bool npivTemporaryDisabledFieldSpecified;
        
        private bool npivOnNonRdmDisksField;
        
        private bool npivOnNonRdmDisksFieldSpecified;
        
        private string locationIdField;
        
        private bool templateField;
        
        private string guestIdField;
        
        private string alternateGuestNameField;
        
        private string annotationField;
        
        private VirtualMachineFileInfo filesField;
        
        private ToolsConfigInfo toolsField;
        
        private VirtualMachineFlagInfo flagsField;
        
        private VirtualMachineConsolePreferences consolePreferencesField;
        
        private VirtualMachineDefaultPowerOpInfo defaultPowerOpsField;
        
        private VirtualHardware hardwareField;
        
        private ResourceAllocationInfo cpuAllocationField;
        
        private ResourceAllocationInfo memoryAllocationField;
        
        private LatencySensitivity latencySensitivityField;
        
        private bool memoryHotAddEnabledField;
        
        private bool memoryHotAddEnabledFieldSpecified;
        
        private bool cpuHotAddEnabledField;
        
        private bool cpuHotAddEnabledFieldSpecified;
        
        private bool cpuHotRemoveEnabledField;
        
        private bool cpuHotRemoveEnabledFieldSpecified;
        
        private long hotPlugMemoryLimitField;
        
        private bool hotPlugMemoryLimitFieldSpecified;
        
        private long hotPlugMemoryIncrementSizeField;
        
        private bool hotPlugMemoryIncrementSizeFieldSpecified;
        
        private VirtualMachineAffinityInfo cpuAffinityField;
        
        private VirtualMachineAffinityInfo memoryAffinityField;
        
        private VirtualMachineNetworkShaperInfo networkShaperField;
        
        private OptionValue[] extraConfigField;
        
        private HostCpuIdInfo[] cpuFeatureMaskField;
        
        private VirtualMachineConfigInfoDatastoreUrlPair[] datastoreUrlField;
        
        private string swapPlacementField;
        
        private VirtualMachineBootOptions bootOptionsField;
        
        private FaultToleranceConfigInfo ftInfoField;
        
        private ReplicationConfigSpec repConfigField;

   private VmConfigInfo vAppConfigField;
        
        private bool vAssertsEnabledField;
        
        private bool vAssertsEnabledFieldSpecified;
        
        private bool changeTrackingEnabledField;
        
        private bool changeTrackingEnabledFieldSpecified;
        
        private string firmwareField;
        
        private int maxMksConnectionsField;
        
        private bool maxMksConnectionsFieldSpecified;
        
        private bool guestAutoLockEnabledField;
        
        private bool guestAutoLockEnabledFieldSpecified;
        
        private ManagedByInfo managedByField;
        
        private bool memoryReservationLockedToMaxField;
        
        private bool memoryReservationLockedToMaxFieldSpecified;
        
        private VirtualMachineConfigInfoOverheadInfo initialOverheadField;
        
        private bool nestedHVEnabledField;
        
        private bool nestedHVEnabledFieldSpecified;
        
        private bool vPMCEnabledField;
        
        private bool vPMCEnabledFieldSpecified;
        
        private ScheduledHardwareUpgradeInfo scheduledHardwareUpgradeInfoField;
        
        private VirtualMachineForkConfigInfo forkConfigInfoField;
        
        private long vFlashCacheReservationField;
        
        private bool vFlashCacheReservationFieldSpecified;
        
        private byte[] vmxConfigChecksumField;
        
        private bool messageBusTunnelEnabledField;
        
        private bool messageBusTunnelEnabledFieldSpecified;
        
        private string vmStorageObjectIdField;
        
        private string swapStorageObjectIdField;
        
        private CryptoKeyId keyIdField;
        
        private VirtualMachineGuestIntegrityInfo guestIntegrityInfoField;

        private string migrateEncryptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string changeVersion {
            get {
                return this.changeVersionField;
            }
            set {
                this.changeVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string guestFullName {
            get {
                return this.guestFullNameField;
            }
            set {
                this.guestFullNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("npivNodeWorldWideName", Order=7)]
        public long[] npivNodeWorldWideName {
            get {
                return this.npivNodeWorldWideNameField;
            }
            set {
                this.npivNodeWorldWideNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("npivPortWorldWideName", Order=8)]
        public long[] npivPortWorldWideName {
            get {
                return this.npivPortWorldWideNameField;
            }
            set {
                this.npivPortWorldWideNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string npivWorldWideNameType {
            get {
                return this.npivWorldWideNameTypeField;
            }
            set {
                this.npivWorldWideNameTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public short npivDesiredNodeWwns {
            get {
                return this.npivDesiredNodeWwnsField;
            }
            set {
                this.npivDesiredNodeWwnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool npivDesiredNodeWwnsSpecified {
            get {
                return this.npivDesiredNodeWwnsFieldSpecified;
            }
            set {
                this.npivDesiredNodeWwnsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public short npivDesiredPortWwns {
            get {
                return this.npivDesiredPortWwnsField;
            }
            set {
                this.npivDesiredPortWwnsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool npivDesiredPortWwnsSpecified {
            get {
                return this.npivDesiredPortWwnsFieldSpecified;
            }
            set {
                this.npivDesiredPortWwnsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool npivTemporaryDisabled {
            get {
                return this.npivTemporaryDisabledField;
            }
            set {
                this.npivTemporaryDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool npivTemporaryDisabledSpecified {
            get {
                return this.npivTemporaryDisabledFieldSpecified;
            }
            set {
                this.npivTemporaryDisabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool npivOnNonRdmDisks {
            get {
                return this.npivOnNonRdmDisksField;
            }
            set {
                this.npivOnNonRdmDisksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool npivOnNonRdmDisksSpecified {
            get {
                return this.npivOnNonRdmDisksFieldSpecified;
            }
            set {
                this.npivOnNonRdmDisksFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string locationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string guestId {
            get {
                return this.guestIdField;
            }
            set {
                this.guestIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string alternateGuestName {
            get {
                return this.alternateGuestNameField;
            }
            set {
                this.alternateGuestNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public VirtualMachineFileInfo files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public ToolsConfigInfo tools {
            get {
                return this.toolsField;
            }
            set {
                this.toolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public VirtualMachineFlagInfo flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public VirtualMachineConsolePreferences consolePreferences {
            get {
                return this.consolePreferencesField;
            }
            set {
                this.consolePreferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public VirtualMachineDefaultPowerOpInfo defaultPowerOps {
            get {
                return this.defaultPowerOpsField;
            }
            set {
                this.defaultPowerOpsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public VirtualHardware hardware {
            get {
                return this.hardwareField;
            }
            set {
                this.hardwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public ResourceAllocationInfo cpuAllocation {
            get {
                return this.cpuAllocationField;
            }
            set {
                this.cpuAllocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public ResourceAllocationInfo memoryAllocation {
            get {
                return this.memoryAllocationField;
            }
            set {
                this.memoryAllocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public LatencySensitivity latencySensitivity {
            get {
                return this.latencySensitivityField;
            }
            set {
                this.latencySensitivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool memoryHotAddEnabled {
            get {
                return this.memoryHotAddEnabledField;
            }
            set {
                this.memoryHotAddEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryHotAddEnabledSpecified {
            get {
                return this.memoryHotAddEnabledFieldSpecified;
            }
            set {
                this.memoryHotAddEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool cpuHotAddEnabled {
            get {
                return this.cpuHotAddEnabledField;
            }
            set {
                this.cpuHotAddEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuHotAddEnabledSpecified {
            get {
                return this.cpuHotAddEnabledFieldSpecified;
            }
            set {
                this.cpuHotAddEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool cpuHotRemoveEnabled {
            get {
                return this.cpuHotRemoveEnabledField;
            }
            set {
                this.cpuHotRemoveEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuHotRemoveEnabledSpecified {
            get {
                return this.cpuHotRemoveEnabledFieldSpecified;
            }
            set {
                this.cpuHotRemoveEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public long hotPlugMemoryLimit {
            get {
                return this.hotPlugMemoryLimitField;
            }
            set {
                this.hotPlugMemoryLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hotPlugMemoryLimitSpecified {
            get {
                return this.hotPlugMemoryLimitFieldSpecified;
            }
            set {
                this.hotPlugMemoryLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public long hotPlugMemoryIncrementSize {
            get {
                return this.hotPlugMemoryIncrementSizeField;
            }
            set {
                this.hotPlugMemoryIncrementSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hotPlugMemoryIncrementSizeSpecified {
            get {
                return this.hotPlugMemoryIncrementSizeFieldSpecified;
            }
            set {
                this.hotPlugMemoryIncrementSizeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public VirtualMachineAffinityInfo cpuAffinity {
            get {
                return this.cpuAffinityField;
            }
            set {
                this.cpuAffinityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public VirtualMachineAffinityInfo memoryAffinity {
            get {
                return this.memoryAffinityField;
            }
            set {
                this.memoryAffinityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public VirtualMachineNetworkShaperInfo networkShaper {
            get {
                return this.networkShaperField;
            }
            set {
                this.networkShaperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraConfig", Order=36)]
        public OptionValue[] extraConfig {
            get {
                return this.extraConfigField;
            }
            set {
                this.extraConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cpuFeatureMask", Order=37)]
        public HostCpuIdInfo[] cpuFeatureMask {
            get {
                return this.cpuFeatureMaskField;
            }
            set {
                this.cpuFeatureMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("datastoreUrl", Order=38)]
        public VirtualMachineConfigInfoDatastoreUrlPair[] datastoreUrl {
            get {
                return this.datastoreUrlField;
            }
            set {
                this.datastoreUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string swapPlacement {
            get {
                return this.swapPlacementField;
            }
            set {
                this.swapPlacementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public VirtualMachineBootOptions bootOptions {
            get {
                return this.bootOptionsField;
            }
            set {
                this.bootOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public FaultToleranceConfigInfo ftInfo {
            get {
                return this.ftInfoField;
            }
            set {
                this.ftInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public ReplicationConfigSpec repConfig {
            get {
                return this.repConfigField;
            }
            set {
                this.repConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public VmConfigInfo vAppConfig {
            get {
                return this.vAppConfigField;
            }
            set {
                this.vAppConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public bool vAssertsEnabled {
            get {
                return this.vAssertsEnabledField;
            }
            set {
                this.vAssertsEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vAssertsEnabledSpecified {
            get {
                return this.vAssertsEnabledFieldSpecified;
            }
            set {
                this.vAssertsEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public bool changeTrackingEnabled {
            get {
                return this.changeTrackingEnabledField;
            }
            set {
                this.changeTrackingEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeTrackingEnabledSpecified {
            get {
                return this.changeTrackingEnabledFieldSpecified;
            }
            set {
                this.changeTrackingEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public int maxMksConnections {
            get {
                return this.maxMksConnectionsField;
            }
            set {
                this.maxMksConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMksConnectionsSpecified {
            get {
                return this.maxMksConnectionsFieldSpecified;
            }
            set {
                this.maxMksConnectionsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public bool guestAutoLockEnabled {
            get {
                return this.guestAutoLockEnabledField;
            }
            set {
                this.guestAutoLockEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guestAutoLockEnabledSpecified {
            get {
                return this.guestAutoLockEnabledFieldSpecified;
            }
            set {
                this.guestAutoLockEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public ManagedByInfo managedBy {
            get {
                return this.managedByField;
            }
            set {
                this.managedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public bool memoryReservationLockedToMax {
            get {
                return this.memoryReservationLockedToMaxField;
            }
            set {
                this.memoryReservationLockedToMaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryReservationLockedToMaxSpecified {
            get {
                return this.memoryReservationLockedToMaxFieldSpecified;
            }
            set {
                this.memoryReservationLockedToMaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public VirtualMachineConfigInfoOverheadInfo initialOverhead {
            get {
                return this.initialOverheadField;
            }
            set {
                this.initialOverheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public bool nestedHVEnabled {
            get {
                return this.nestedHVEnabledField;
            }
            set {
                this.nestedHVEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nestedHVEnabledSpecified {
            get {
                return this.nestedHVEnabledFieldSpecified;
            }
            set {
                this.nestedHVEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public bool vPMCEnabled {
            get {
                return this.vPMCEnabledField;
            }
            set {
                this.vPMCEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vPMCEnabledSpecified {
            get {
                return this.vPMCEnabledFieldSpecified;
            }
            set {
                this.vPMCEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public ScheduledHardwareUpgradeInfo scheduledHardwareUpgradeInfo {
            get {
                return this.scheduledHardwareUpgradeInfoField;
            }
            set {
                this.scheduledHardwareUpgradeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public VirtualMachineForkConfigInfo forkConfigInfo {
            get {
                return this.forkConfigInfoField;
            }
            set {
                this.forkConfigInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public long vFlashCacheReservation {
            get {
                return this.vFlashCacheReservationField;
            }
            set {
                this.vFlashCacheReservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vFlashCacheReservationSpecified {
            get {
                return this.vFlashCacheReservationFieldSpecified;
            }
            set {
                this.vFlashCacheReservationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=57)]
        public byte[] vmxConfigChecksum {
            get {
                return this.vmxConfigChecksumField;
            }
            set {
                this.vmxConfigChecksumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public bool messageBusTunnelEnabled {
            get {
                return this.messageBusTunnelEnabledField;
            }
            set {
                this.messageBusTunnelEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageBusTunnelEnabledSpecified {
            get {
                return this.messageBusTunnelEnabledFieldSpecified;
            }
            set {
                this.messageBusTunnelEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public string vmStorageObjectId {
            get {
                return this.vmStorageObjectIdField;
            }
            set {
                this.vmStorageObjectIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public string swapStorageObjectId {
            get {
                return this.swapStorageObjectIdField;
            }
            set {
                this.swapStorageObjectIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public CryptoKeyId keyId {
            get {
                return this.keyIdField;
            }
            set {
                this.keyIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public VirtualMachineGuestIntegrityInfo guestIntegrityInfo {
            get {
                return this.guestIntegrityInfoField;
            }
            set {
                this.guestIntegrityInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public string migrateEncryption {
            get {
                return this.migrateEncryptionField;
            }
            set {
                this.migrateEncryptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VAppConfigInfo))]
    public partial class VmConfigInfo : DynamicData {
        
        private VAppProductInfo[] productField;
        
        private VAppPropertyInfo[] propertyField;
        
        private VAppIPAssignmentInfo ipAssignmentField;
        
        private string[] eulaField;
        
        private VAppOvfSectionInfo[] ovfSectionField;
        
        private string[] ovfEnvironmentTransportField;
        
        private bool installBootRequiredField;
        
        private int installBootStopDelayField;
        
        [System.Xml.Serialization.XmlElementAttribute("product", Order=0)]
        public VAppProductInfo[] product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("property", Order=1)]
        public VAppPropertyInfo[] property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VAppIPAssignmentInfo ipAssignment {
            get {
                return this.ipAssignmentField;
            }
            set {
                this.ipAssignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("eula", Order=3)]
        public string[] eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ovfSection", Order=4)]
        public VAppOvfSectionInfo[] ovfSection {
            get {
                return this.ovfSectionField;
            }
            set {
                this.ovfSectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ovfEnvironmentTransport", Order=5)]
        public string[] ovfEnvironmentTransport {
            get {
                return this.ovfEnvironmentTransportField;
            }
            set {
                this.ovfEnvironmentTransportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool installBootRequired {
            get {
                return this.installBootRequiredField;
            }
            set {
                this.installBootRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int installBootStopDelay {
            get {
                return this.installBootStopDelayField;
            }
            set {
                this.installBootStopDelayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VAppConfigInfo : VmConfigInfo {
        
        private VAppEntityConfigInfo[] entityConfigField;
        
        private string annotationField;
        
        private string instanceUuidField;
        
        private ManagedByInfo managedByField;
        
        [System.Xml.Serialization.XmlElementAttribute("entityConfig", Order=0)]
        public VAppEntityConfigInfo[] entityConfig {
            get {
                return this.entityConfigField;
            }
            set {
                this.entityConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedByInfo managedBy {
            get {
                return this.managedByField;
            }
            set {
                this.managedByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigInfoOverheadInfo : DynamicData {
        
        private long initialMemoryReservationField;
        
        private bool initialMemoryReservationFieldSpecified;
        
        private long initialSwapReservationField;
        
        private bool initialSwapReservationFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long initialMemoryReservation {
            get {
                return this.initialMemoryReservationField;
            }
            set {
                this.initialMemoryReservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initialMemoryReservationSpecified {
            get {
                return this.initialMemoryReservationFieldSpecified;
            }
            set {
                this.initialMemoryReservationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long initialSwapReservation {
            get {
                return this.initialSwapReservationField;
            }
            set {
                this.initialSwapReservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initialSwapReservationSpecified {
            get {
                return this.initialSwapReservationFieldSpecified;
            }
            set {
                this.initialSwapReservationFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VchaClusterHealth : DynamicData {
        
        private VchaClusterRuntimeInfo runtimeInfoField;
        
        private LocalizableMessage[] healthMessagesField;
        
        private LocalizableMessage[] additionalInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VchaClusterRuntimeInfo runtimeInfo {
            get {
                return this.runtimeInfoField;
            }
            set {
                this.runtimeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("healthMessages", Order=1)]
        public LocalizableMessage[] healthMessages {
            get {
                return this.healthMessagesField;
            }
            set {
                this.healthMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additionalInformation", Order=2)]
        public LocalizableMessage[] additionalInformation {
            get {
                return this.additionalInformationField;
            }
            set {
                this.additionalInformationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VchaClusterRuntimeInfo : DynamicData {
        
        private string clusterStateField;
        
        private VchaNodeRuntimeInfo[] nodeInfoField;
        
        private string clusterModeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string clusterState {
            get {
                return this.clusterStateField;
            }
            set {
                this.clusterStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nodeInfo", Order=1)]
        public VchaNodeRuntimeInfo[] nodeInfo {
            get {
                return this.nodeInfoField;
            }
            set {
                this.nodeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string clusterMode {
            get {
                return this.clusterModeField;
            }
            set {
                this.clusterModeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VchaClusterConfigInfo : DynamicData {
        
        private FailoverNodeInfo failoverNodeInfo1Field;
        
        private FailoverNodeInfo failoverNodeInfo2Field;
        
        private WitnessNodeInfo witnessNodeInfoField;
        
        private string stateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FailoverNodeInfo failoverNodeInfo1 {
            get {
                return this.failoverNodeInfo1Field;
            }
            set {
                this.failoverNodeInfo1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FailoverNodeInfo failoverNodeInfo2 {
            get {
                return this.failoverNodeInfo2Field;
            }
            set {
                this.failoverNodeInfo2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public WitnessNodeInfo witnessNodeInfo {
            get {
                return this.witnessNodeInfoField;
            }
            set {
                this.witnessNodeInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
}
