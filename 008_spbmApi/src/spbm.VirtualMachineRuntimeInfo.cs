namespace spbmApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineRuntimeInfo : DynamicData {
        
        private VirtualMachineDeviceRuntimeInfo[] deviceField;
        
        private ManagedObjectReference hostField;
        
        private VirtualMachineConnectionState connectionStateField;
        
        private VirtualMachinePowerState powerStateField;
        
        private VirtualMachineFaultToleranceState faultToleranceStateField;
        
        private bool faultToleranceStateFieldSpecified;
        
        private VirtualMachineRuntimeInfoDasProtectionState dasVmProtectionField;
        
        private bool toolsInstallerMountedField;
        
        private System.DateTime suspendTimeField;
        
        private bool suspendTimeFieldSpecified;
        
        private System.DateTime bootTimeField;
        
        private bool bootTimeFieldSpecified;
        
        private long suspendIntervalField;
        
        private bool suspendIntervalFieldSpecified;
        
        private VirtualMachineQuestionInfo questionField;
        
        private long memoryOverheadField;
        
        private bool memoryOverheadFieldSpecified;
        
        private int maxCpuUsageField;
        
        private bool maxCpuUsageFieldSpecified;
        
        private int maxMemoryUsageField;
        
        private bool maxMemoryUsageFieldSpecified;
        
        private int numMksConnectionsField;
        
        private VirtualMachineRecordReplayState recordReplayStateField;
        
        private bool recordReplayStateFieldSpecified;
        
        private bool cleanPowerOffField;
        
        private bool cleanPowerOffFieldSpecified;
        
        private string needSecondaryReasonField;
        
        private bool onlineStandbyField;
        
        private bool onlineStandbyFieldSpecified;
        
        private string minRequiredEVCModeKeyField;
        
        private bool consolidationNeededField;
        
        private bool consolidationNeededFieldSpecified;
        
        private VirtualMachineFeatureRequirement[] offlineFeatureRequirementField;
        
        private VirtualMachineFeatureRequirement[] featureRequirementField;
        
        private HostFeatureMask[] featureMaskField;
        
        private long vFlashCacheAllocationField;
        
        private bool vFlashCacheAllocationFieldSpecified;
        
        private bool pausedField;
        
        private bool pausedFieldSpecified;
        
        private bool snapshotInBackgroundField;
        
        private bool snapshotInBackgroundFieldSpecified;

        private bool quiescedForkParentField;

        private bool quiescedForkParentFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("device", Order=0)]
        public VirtualMachineDeviceRuntimeInfo[] device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineConnectionState connectionState {
            get {
                return this.connectionStateField;
            }
            set {
                this.connectionStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VirtualMachinePowerState powerState {
            get {
                return this.powerStateField;
            }
            set {
                this.powerStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualMachineFaultToleranceState faultToleranceState {
            get {
                return this.faultToleranceStateField;
            }
            set {
                this.faultToleranceStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool faultToleranceStateSpecified {
            get {
                return this.faultToleranceStateFieldSpecified;
            }
            set {
                this.faultToleranceStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualMachineRuntimeInfoDasProtectionState dasVmProtection {
            get {
                return this.dasVmProtectionField;
            }
            set {
                this.dasVmProtectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool toolsInstallerMounted {
            get {
                return this.toolsInstallerMountedField;
            }
            set {
                this.toolsInstallerMountedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime suspendTime {
            get {
                return this.suspendTimeField;
            }
            set {
                this.suspendTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendTimeSpecified {
            get {
                return this.suspendTimeFieldSpecified;
            }
            set {
                this.suspendTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime bootTime {
            get {
                return this.bootTimeField;
            }
            set {
                this.bootTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bootTimeSpecified {
            get {
                return this.bootTimeFieldSpecified;
            }
            set {
                this.bootTimeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public long suspendInterval {
            get {
                return this.suspendIntervalField;
            }
            set {
                this.suspendIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool suspendIntervalSpecified {
            get {
                return this.suspendIntervalFieldSpecified;
            }
            set {
                this.suspendIntervalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public VirtualMachineQuestionInfo question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public long memoryOverhead {
            get {
                return this.memoryOverheadField;
            }
            set {
                this.memoryOverheadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryOverheadSpecified {
            get {
                return this.memoryOverheadFieldSpecified;
            }
            set {
                this.memoryOverheadFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public int maxCpuUsage {
            get {
                return this.maxCpuUsageField;
            }
            set {
                this.maxCpuUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCpuUsageSpecified {
            get {
                return this.maxCpuUsageFieldSpecified;
            }
            set {
                this.maxCpuUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int maxMemoryUsage {
            get {
                return this.maxMemoryUsageField;
            }
            set {
                this.maxMemoryUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxMemoryUsageSpecified {
            get {
                return this.maxMemoryUsageFieldSpecified;
            }
            set {
                this.maxMemoryUsageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int numMksConnections {
            get {
                return this.numMksConnectionsField;
            }
            set {
                this.numMksConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public VirtualMachineRecordReplayState recordReplayState {
            get {
                return this.recordReplayStateField;
            }
            set {
                this.recordReplayStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordReplayStateSpecified {
            get {
                return this.recordReplayStateFieldSpecified;
            }
            set {
                this.recordReplayStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool cleanPowerOff {
            get {
                return this.cleanPowerOffField;
            }
            set {
                this.cleanPowerOffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cleanPowerOffSpecified {
            get {
                return this.cleanPowerOffFieldSpecified;
            }
            set {
                this.cleanPowerOffFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string needSecondaryReason {
            get {
                return this.needSecondaryReasonField;
            }
            set {
                this.needSecondaryReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool onlineStandby {
            get {
                return this.onlineStandbyField;
            }
            set {
                this.onlineStandbyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onlineStandbySpecified {
            get {
                return this.onlineStandbyFieldSpecified;
            }
            set {
                this.onlineStandbyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string minRequiredEVCModeKey {
            get {
                return this.minRequiredEVCModeKeyField;
            }
            set {
                this.minRequiredEVCModeKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool consolidationNeeded {
            get {
                return this.consolidationNeededField;
            }
            set {
                this.consolidationNeededField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool consolidationNeededSpecified {
            get {
                return this.consolidationNeededFieldSpecified;
            }
            set {
                this.consolidationNeededFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("offlineFeatureRequirement", Order=21)]
        public VirtualMachineFeatureRequirement[] offlineFeatureRequirement {
            get {
                return this.offlineFeatureRequirementField;
            }
            set {
                this.offlineFeatureRequirementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("featureRequirement", Order=22)]
        public VirtualMachineFeatureRequirement[] featureRequirement {
            get {
                return this.featureRequirementField;
            }
            set {
                this.featureRequirementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("featureMask", Order=23)]
        public HostFeatureMask[] featureMask {
            get {
                return this.featureMaskField;
            }
            set {
                this.featureMaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public long vFlashCacheAllocation {
            get {
                return this.vFlashCacheAllocationField;
            }
            set {
                this.vFlashCacheAllocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vFlashCacheAllocationSpecified {
            get {
                return this.vFlashCacheAllocationFieldSpecified;
            }
            set {
                this.vFlashCacheAllocationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool paused {
            get {
                return this.pausedField;
            }
            set {
                this.pausedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pausedSpecified {
            get {
                return this.pausedFieldSpecified;
            }
            set {
                this.pausedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool snapshotInBackground {
            get {
                return this.snapshotInBackgroundField;
            }
            set {
                this.snapshotInBackgroundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snapshotInBackgroundSpecified {
            get {
                return this.snapshotInBackgroundFieldSpecified;
            }
            set {
                this.snapshotInBackgroundFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool quiescedForkParent {
            get {
                return this.quiescedForkParentField;
            }
            set {
                this.quiescedForkParentField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quiescedForkParentSpecified {
            get {
                return this.quiescedForkParentFieldSpecified;
            }
            set {
                this.quiescedForkParentFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineDeviceRuntimeInfo : DynamicData {
        private VirtualMachineDeviceRuntimeInfoDeviceRuntimeState runtimeStateField;

        private int keyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualMachineDeviceRuntimeInfoDeviceRuntimeState runtimeState {
            get {
                return this.runtimeStateField;
            }
            set {
                this.runtimeStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
    }
}
