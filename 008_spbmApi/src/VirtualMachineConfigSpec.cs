namespace spbmApi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineConfigSpec : DynamicData {
        
        private string changeVersionField;
        
        private string nameField;
        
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
        
        private string npivWorldWideNameOpField;
        
        private string locationIdField;
        
        private string guestIdField;
        
        private string alternateGuestNameField;
        
        private string annotationField;
        
        private VirtualMachineFileInfo filesField;
        
        private ToolsConfigInfo toolsField;
        
        private VirtualMachineFlagInfo flagsField;
        
        private VirtualMachineConsolePreferences consolePreferencesField;
        
        private VirtualMachineDefaultPowerOpInfo powerOpInfoField;
        
        private int numCPUsField;
        
        private bool numCPUsFieldSpecified;
        
        private int numCoresPerSocketField;
        
        private bool numCoresPerSocketFieldSpecified;
        
        private long memoryMBField;
        
        private bool memoryMBFieldSpecified;
        
        private bool memoryHotAddEnabledField;
        
        private bool memoryHotAddEnabledFieldSpecified;
        
        private bool cpuHotAddEnabledField;
        
        private bool cpuHotAddEnabledFieldSpecified;
        
        private bool cpuHotRemoveEnabledField;
        
        private bool cpuHotRemoveEnabledFieldSpecified;
        
        private bool virtualICH7MPresentField;
        
        private bool virtualICH7MPresentFieldSpecified;
        
        private bool virtualSMCPresentField;
        
        private bool virtualSMCPresentFieldSpecified;
        
        private VirtualDeviceConfigSpec[] deviceChangeField;
        
        private ResourceAllocationInfo cpuAllocationField;
        
        private ResourceAllocationInfo memoryAllocationField;
        
        private LatencySensitivity latencySensitivityField;
        
        private VirtualMachineAffinityInfo cpuAffinityField;
        
        private VirtualMachineAffinityInfo memoryAffinityField;
        
        private VirtualMachineNetworkShaperInfo networkShaperField;
        
        private VirtualMachineCpuIdInfoSpec[] cpuFeatureMaskField;
        
        private OptionValue[] extraConfigField;
        
        private string swapPlacementField;
        
        private VirtualMachineBootOptions bootOptionsField;
        
        private VmConfigSpec vAppConfigField;
        
        private FaultToleranceConfigInfo ftInfoField;
        
        private ReplicationConfigSpec repConfigField;
        
        private bool vAppConfigRemovedField;
        
        private bool vAppConfigRemovedFieldSpecified;
        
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
        
        private bool nestedHVEnabledField;
        
        private bool nestedHVEnabledFieldSpecified;
        
        private bool vPMCEnabledField;
        
        private bool vPMCEnabledFieldSpecified;
        
        private ScheduledHardwareUpgradeInfo scheduledHardwareUpgradeInfoField;
        
        private VirtualMachineProfileSpec[] vmProfileField;
        
        private bool messageBusTunnelEnabledField;
        
        private bool messageBusTunnelEnabledFieldSpecified;
        
        private CryptoSpec cryptoField;
        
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
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("npivNodeWorldWideName", Order=5)]
        public long[] npivNodeWorldWideName {
            get {
                return this.npivNodeWorldWideNameField;
            }
            set {
                this.npivNodeWorldWideNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("npivPortWorldWideName", Order=6)]
        public long[] npivPortWorldWideName {
            get {
                return this.npivPortWorldWideNameField;
            }
            set {
                this.npivPortWorldWideNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string npivWorldWideNameType {
            get {
                return this.npivWorldWideNameTypeField;
            }
            set {
                this.npivWorldWideNameTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string npivWorldWideNameOp {
            get {
                return this.npivWorldWideNameOpField;
            }
            set {
                this.npivWorldWideNameOpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string locationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string guestId {
            get {
                return this.guestIdField;
            }
            set {
                this.guestIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string alternateGuestName {
            get {
                return this.alternateGuestNameField;
            }
            set {
                this.alternateGuestNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public VirtualMachineFileInfo files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public ToolsConfigInfo tools {
            get {
                return this.toolsField;
            }
            set {
                this.toolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public VirtualMachineFlagInfo flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public VirtualMachineConsolePreferences consolePreferences {
            get {
                return this.consolePreferencesField;
            }
            set {
                this.consolePreferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public VirtualMachineDefaultPowerOpInfo powerOpInfo {
            get {
                return this.powerOpInfoField;
            }
            set {
                this.powerOpInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public int numCPUs {
            get {
                return this.numCPUsField;
            }
            set {
                this.numCPUsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCPUsSpecified {
            get {
                return this.numCPUsFieldSpecified;
            }
            set {
                this.numCPUsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int numCoresPerSocket {
            get {
                return this.numCoresPerSocketField;
            }
            set {
                this.numCoresPerSocketField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCoresPerSocketSpecified {
            get {
                return this.numCoresPerSocketFieldSpecified;
            }
            set {
                this.numCoresPerSocketFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public long memoryMB {
            get {
                return this.memoryMBField;
            }
            set {
                this.memoryMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryMBSpecified {
            get {
                return this.memoryMBFieldSpecified;
            }
            set {
                this.memoryMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool virtualICH7MPresent {
            get {
                return this.virtualICH7MPresentField;
            }
            set {
                this.virtualICH7MPresentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualICH7MPresentSpecified {
            get {
                return this.virtualICH7MPresentFieldSpecified;
            }
            set {
                this.virtualICH7MPresentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool virtualSMCPresent {
            get {
                return this.virtualSMCPresentField;
            }
            set {
                this.virtualSMCPresentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualSMCPresentSpecified {
            get {
                return this.virtualSMCPresentFieldSpecified;
            }
            set {
                this.virtualSMCPresentFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deviceChange", Order=30)]
        public VirtualDeviceConfigSpec[] deviceChange {
            get {
                return this.deviceChangeField;
            }
            set {
                this.deviceChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public ResourceAllocationInfo cpuAllocation {
            get {
                return this.cpuAllocationField;
            }
            set {
                this.cpuAllocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public ResourceAllocationInfo memoryAllocation {
            get {
                return this.memoryAllocationField;
            }
            set {
                this.memoryAllocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public LatencySensitivity latencySensitivity {
            get {
                return this.latencySensitivityField;
            }
            set {
                this.latencySensitivityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public VirtualMachineAffinityInfo cpuAffinity {
            get {
                return this.cpuAffinityField;
            }
            set {
                this.cpuAffinityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public VirtualMachineAffinityInfo memoryAffinity {
            get {
                return this.memoryAffinityField;
            }
            set {
                this.memoryAffinityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public VirtualMachineNetworkShaperInfo networkShaper {
            get {
                return this.networkShaperField;
            }
            set {
                this.networkShaperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cpuFeatureMask", Order=37)]
        public VirtualMachineCpuIdInfoSpec[] cpuFeatureMask {
            get {
                return this.cpuFeatureMaskField;
            }
            set {
                this.cpuFeatureMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraConfig", Order=38)]
        public OptionValue[] extraConfig {
            get {
                return this.extraConfigField;
            }
            set {
                this.extraConfigField = value;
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
        public VmConfigSpec vAppConfig {
            get {
                return this.vAppConfigField;
            }
            set {
                this.vAppConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public FaultToleranceConfigInfo ftInfo {
            get {
                return this.ftInfoField;
            }
            set {
                this.ftInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public ReplicationConfigSpec repConfig {
            get {
                return this.repConfigField;
            }
            set {
                this.repConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public bool vAppConfigRemoved {
            get {
                return this.vAppConfigRemovedField;
            }
            set {
                this.vAppConfigRemovedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vAppConfigRemovedSpecified {
            get {
                return this.vAppConfigRemovedFieldSpecified;
            }
            set {
                this.vAppConfigRemovedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public ManagedByInfo managedBy {
            get {
                return this.managedByField;
            }
            set {
                this.managedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("vmProfile", Order=55)]
        public VirtualMachineProfileSpec[] vmProfile {
            get {
                return this.vmProfileField;
            }
            set {
                this.vmProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public CryptoSpec crypto {
            get {
                return this.cryptoField;
            }
            set {
                this.cryptoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public string migrateEncryption {
            get {
                return this.migrateEncryptionField;
            }
            set {
                this.migrateEncryptionField = value;
            }
        }
    }
}
