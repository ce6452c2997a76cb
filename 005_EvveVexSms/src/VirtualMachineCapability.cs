namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineCapability : DynamicData {
        
        private bool snapshotOperationsSupportedField;
        
        private bool multipleSnapshotsSupportedField;
        
        private bool snapshotConfigSupportedField;
        
        private bool poweredOffSnapshotsSupportedField;
        
        private bool memorySnapshotsSupportedField;
        
        private bool revertToSnapshotSupportedField;
        
        private bool quiescedSnapshotsSupportedField;
        
        private bool disableSnapshotsSupportedField;
        
        private bool lockSnapshotsSupportedField;
        
        private bool consolePreferencesSupportedField;
        
        private bool cpuFeatureMaskSupportedField;
        
        private bool s1AcpiManagementSupportedField;
        
        private bool settingScreenResolutionSupportedField;
        
        private bool toolsAutoUpdateSupportedField;
        
        private bool vmNpivWwnSupportedField;
        
        private bool npivWwnOnNonRdmVmSupportedField;
        
        private bool vmNpivWwnDisableSupportedField;
        
        private bool vmNpivWwnDisableSupportedFieldSpecified;
        
        private bool vmNpivWwnUpdateSupportedField;
        
        private bool vmNpivWwnUpdateSupportedFieldSpecified;
        
        private bool swapPlacementSupportedField;
        
        private bool toolsSyncTimeSupportedField;
        
        private bool virtualMmuUsageSupportedField;
        
        private bool diskSharesSupportedField;
        
        private bool bootOptionsSupportedField;
        
        private bool bootRetryOptionsSupportedField;
        
        private bool bootRetryOptionsSupportedFieldSpecified;
        
        private bool settingVideoRamSizeSupportedField;
        
        private bool settingDisplayTopologySupportedField;
        
        private bool settingDisplayTopologySupportedFieldSpecified;
        
        private bool recordReplaySupportedField;
        
        private bool recordReplaySupportedFieldSpecified;
        
        private bool changeTrackingSupportedField;
        
        private bool changeTrackingSupportedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool snapshotOperationsSupported {
            get {
                return this.snapshotOperationsSupportedField;
            }
            set {
                this.snapshotOperationsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool multipleSnapshotsSupported {
            get {
                return this.multipleSnapshotsSupportedField;
            }
            set {
                this.multipleSnapshotsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool snapshotConfigSupported {
            get {
                return this.snapshotConfigSupportedField;
            }
            set {
                this.snapshotConfigSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool poweredOffSnapshotsSupported {
            get {
                return this.poweredOffSnapshotsSupportedField;
            }
            set {
                this.poweredOffSnapshotsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool memorySnapshotsSupported {
            get {
                return this.memorySnapshotsSupportedField;
            }
            set {
                this.memorySnapshotsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool revertToSnapshotSupported {
            get {
                return this.revertToSnapshotSupportedField;
            }
            set {
                this.revertToSnapshotSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool quiescedSnapshotsSupported {
            get {
                return this.quiescedSnapshotsSupportedField;
            }
            set {
                this.quiescedSnapshotsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool disableSnapshotsSupported {
            get {
                return this.disableSnapshotsSupportedField;
            }
            set {
                this.disableSnapshotsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool lockSnapshotsSupported {
            get {
                return this.lockSnapshotsSupportedField;
            }
            set {
                this.lockSnapshotsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool consolePreferencesSupported {
            get {
                return this.consolePreferencesSupportedField;
            }
            set {
                this.consolePreferencesSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool cpuFeatureMaskSupported {
            get {
                return this.cpuFeatureMaskSupportedField;
            }
            set {
                this.cpuFeatureMaskSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool s1AcpiManagementSupported {
            get {
                return this.s1AcpiManagementSupportedField;
            }
            set {
                this.s1AcpiManagementSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool settingScreenResolutionSupported {
            get {
                return this.settingScreenResolutionSupportedField;
            }
            set {
                this.settingScreenResolutionSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool toolsAutoUpdateSupported {
            get {
                return this.toolsAutoUpdateSupportedField;
            }
            set {
                this.toolsAutoUpdateSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool vmNpivWwnSupported {
            get {
                return this.vmNpivWwnSupportedField;
            }
            set {
                this.vmNpivWwnSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool npivWwnOnNonRdmVmSupported {
            get {
                return this.npivWwnOnNonRdmVmSupportedField;
            }
            set {
                this.npivWwnOnNonRdmVmSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool vmNpivWwnDisableSupported {
            get {
                return this.vmNpivWwnDisableSupportedField;
            }
            set {
                this.vmNpivWwnDisableSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmNpivWwnDisableSupportedSpecified {
            get {
                return this.vmNpivWwnDisableSupportedFieldSpecified;
            }
            set {
                this.vmNpivWwnDisableSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool vmNpivWwnUpdateSupported {
            get {
                return this.vmNpivWwnUpdateSupportedField;
            }
            set {
                this.vmNpivWwnUpdateSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmNpivWwnUpdateSupportedSpecified {
            get {
                return this.vmNpivWwnUpdateSupportedFieldSpecified;
            }
            set {
                this.vmNpivWwnUpdateSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool swapPlacementSupported {
            get {
                return this.swapPlacementSupportedField;
            }
            set {
                this.swapPlacementSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool toolsSyncTimeSupported {
            get {
                return this.toolsSyncTimeSupportedField;
            }
            set {
                this.toolsSyncTimeSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool virtualMmuUsageSupported {
            get {
                return this.virtualMmuUsageSupportedField;
            }
            set {
                this.virtualMmuUsageSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool diskSharesSupported {
            get {
                return this.diskSharesSupportedField;
            }
            set {
                this.diskSharesSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool bootOptionsSupported {
            get {
                return this.bootOptionsSupportedField;
            }
            set {
                this.bootOptionsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool bootRetryOptionsSupported {
            get {
                return this.bootRetryOptionsSupportedField;
            }
            set {
                this.bootRetryOptionsSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootRetryOptionsSupportedSpecified {
            get {
                return this.bootRetryOptionsSupportedFieldSpecified;
            }
            set {
                this.bootRetryOptionsSupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool settingVideoRamSizeSupported {
            get {
                return this.settingVideoRamSizeSupportedField;
            }
            set {
                this.settingVideoRamSizeSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool settingDisplayTopologySupported {
            get {
                return this.settingDisplayTopologySupportedField;
            }
            set {
                this.settingDisplayTopologySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool settingDisplayTopologySupportedSpecified {
            get {
                return this.settingDisplayTopologySupportedFieldSpecified;
            }
            set {
                this.settingDisplayTopologySupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool recordReplaySupported {
            get {
                return this.recordReplaySupportedField;
            }
            set {
                this.recordReplaySupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordReplaySupportedSpecified {
            get {
                return this.recordReplaySupportedFieldSpecified;
            }
            set {
                this.recordReplaySupportedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool changeTrackingSupported {
            get {
                return this.changeTrackingSupportedField;
            }
            set {
                this.changeTrackingSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeTrackingSupportedSpecified {
            get {
                return this.changeTrackingSupportedFieldSpecified;
            }
            set {
                this.changeTrackingSupportedFieldSpecified = value;
            }
        }
    }
}
