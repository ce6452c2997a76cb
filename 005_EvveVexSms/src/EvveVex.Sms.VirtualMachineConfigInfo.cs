namespace EvveVex.Sms {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineConfigInfo : DynamicData {
        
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
        
        private VmConfigInfo vAppConfigField;
        
        private bool vAssertsEnabledField;
        
        private bool vAssertsEnabledFieldSpecified;
        
        private bool changeTrackingEnabledField;
        
        private bool changeTrackingEnabledFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public VirtualMachineAffinityInfo cpuAffinity {
            get {
                return this.cpuAffinityField;
            }
            set {
                this.cpuAffinityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public VirtualMachineAffinityInfo memoryAffinity {
            get {
                return this.memoryAffinityField;
            }
            set {
                this.memoryAffinityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public VirtualMachineNetworkShaperInfo networkShaper {
            get {
                return this.networkShaperField;
            }
            set {
                this.networkShaperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraConfig", Order=35)]
        public OptionValue[] extraConfig {
            get {
                return this.extraConfigField;
            }
            set {
                this.extraConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cpuFeatureMask", Order=36)]
        public HostCpuIdInfo[] cpuFeatureMask {
            get {
                return this.cpuFeatureMaskField;
            }
            set {
                this.cpuFeatureMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("datastoreUrl", Order=37)]
        public VirtualMachineConfigInfoDatastoreUrlPair[] datastoreUrl {
            get {
                return this.datastoreUrlField;
            }
            set {
                this.datastoreUrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string swapPlacement {
            get {
                return this.swapPlacementField;
            }
            set {
                this.swapPlacementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public VirtualMachineBootOptions bootOptions {
            get {
                return this.bootOptionsField;
            }
            set {
                this.bootOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public FaultToleranceConfigInfo ftInfo {
            get {
                return this.ftInfoField;
            }
            set {
                this.ftInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public VmConfigInfo vAppConfig {
            get {
                return this.vAppConfigField;
            }
            set {
                this.vAppConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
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
    }
}
