namespace EvveVex.Sms {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineSummary : DynamicData {
        
        private ManagedObjectReference vmField;
        
        private VirtualMachineRuntimeInfo runtimeField;
        
        private VirtualMachineGuestSummary guestField;
        
        private VirtualMachineConfigSummary configField;
        
        private VirtualMachineStorageSummary storageField;
        
        private VirtualMachineQuickStats quickStatsField;
        
        private ManagedEntityStatus overallStatusField;
        
        private CustomFieldValue[] customValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference vm {
            get {
                return this.vmField;
            }
            set {
                this.vmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineGuestSummary guest {
            get {
                return this.guestField;
            }
            set {
                this.guestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VirtualMachineConfigSummary config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualMachineStorageSummary storage {
            get {
                return this.storageField;
            }
            set {
                this.storageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VirtualMachineQuickStats quickStats {
            get {
                return this.quickStatsField;
            }
            set {
                this.quickStatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customValue", Order=7)]
        public CustomFieldValue[] customValue {
            get {
                return this.customValueField;
            }
            set {
                this.customValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineRuntimeInfo : DynamicData {
        
        private VirtualMachineDeviceRuntimeInfo[] deviceField;
        
        private ManagedObjectReference hostField;
        
        private VirtualMachineConnectionState connectionStateField;
        
        private VirtualMachinePowerState powerStateField;
        
        private VirtualMachineFaultToleranceState faultToleranceStateField;
        
        private bool faultToleranceStateFieldSpecified;
        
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
        
        private string minRequiredEVCModeKeyField;
        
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
        public bool toolsInstallerMounted {
            get {
                return this.toolsInstallerMountedField;
            }
            set {
                this.toolsInstallerMountedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VirtualMachineQuestionInfo question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public int numMksConnections {
            get {
                return this.numMksConnectionsField;
            }
            set {
                this.numMksConnectionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string needSecondaryReason {
            get {
                return this.needSecondaryReasonField;
            }
            set {
                this.needSecondaryReasonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string minRequiredEVCModeKey {
            get {
                return this.minRequiredEVCModeKeyField;
            }
            set {
                this.minRequiredEVCModeKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineDeviceRuntimeInfo : DynamicData {
        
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
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineDeviceRuntimeInfoVirtualEthernetCardRuntimeState))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineDeviceRuntimeInfoDeviceRuntimeState : DynamicData {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineDeviceRuntimeInfoVirtualEthernetCardRuntimeState : VirtualMachineDeviceRuntimeInfoDeviceRuntimeState {
        
        private bool vmDirectPathGen2ActiveField;
        
        private string[] vmDirectPathGen2InactiveReasonVmField;
        
        private string[] vmDirectPathGen2InactiveReasonOtherField;
        
        private string vmDirectPathGen2InactiveReasonExtendedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool vmDirectPathGen2Active {
            get {
                return this.vmDirectPathGen2ActiveField;
            }
            set {
                this.vmDirectPathGen2ActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vmDirectPathGen2InactiveReasonVm", Order=1)]
        public string[] vmDirectPathGen2InactiveReasonVm {
            get {
                return this.vmDirectPathGen2InactiveReasonVmField;
            }
            set {
                this.vmDirectPathGen2InactiveReasonVmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vmDirectPathGen2InactiveReasonOther", Order=2)]
        public string[] vmDirectPathGen2InactiveReasonOther {
            get {
                return this.vmDirectPathGen2InactiveReasonOtherField;
            }
            set {
                this.vmDirectPathGen2InactiveReasonOtherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string vmDirectPathGen2InactiveReasonExtended {
            get {
                return this.vmDirectPathGen2InactiveReasonExtendedField;
            }
            set {
                this.vmDirectPathGen2InactiveReasonExtendedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineQuestionInfo : DynamicData {
        
        private string idField;
        
        private string textField;
        
        private ChoiceOption choiceField;
        
        private VirtualMachineMessage[] messageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ChoiceOption choice {
            get {
                return this.choiceField;
            }
            set {
                this.choiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("message", Order=3)]
        public VirtualMachineMessage[] message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineGuestSummary : DynamicData {
        
        private string guestIdField;
        
        private string guestFullNameField;
        
        private VirtualMachineToolsStatus toolsStatusField;
        
        private bool toolsStatusFieldSpecified;
        
        private string toolsVersionStatusField;
        
        private string toolsRunningStatusField;
        
        private string hostNameField;
        
        private string ipAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string guestId {
            get {
                return this.guestIdField;
            }
            set {
                this.guestIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string guestFullName {
            get {
                return this.guestFullNameField;
            }
            set {
                this.guestFullNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualMachineToolsStatus toolsStatus {
            get {
                return this.toolsStatusField;
            }
            set {
                this.toolsStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool toolsStatusSpecified {
            get {
                return this.toolsStatusFieldSpecified;
            }
            set {
                this.toolsStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string toolsVersionStatus {
            get {
                return this.toolsVersionStatusField;
            }
            set {
                this.toolsVersionStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string toolsRunningStatus {
            get {
                return this.toolsRunningStatusField;
            }
            set {
                this.toolsRunningStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineConfigSummary : DynamicData {
        
        private string nameField;
        
        private bool templateField;
        
        private string vmPathNameField;
        
        private int memorySizeMBField;
        
        private bool memorySizeMBFieldSpecified;
        
        private int cpuReservationField;
        
        private bool cpuReservationFieldSpecified;
        
        private int memoryReservationField;
        
        private bool memoryReservationFieldSpecified;
        
        private int numCpuField;
        
        private bool numCpuFieldSpecified;
        
        private int numEthernetCardsField;
        
        private bool numEthernetCardsFieldSpecified;
        
        private int numVirtualDisksField;
        
        private bool numVirtualDisksFieldSpecified;
        
        private string uuidField;
        
        private string instanceUuidField;
        
        private string guestIdField;
        
        private string guestFullNameField;
        
        private string annotationField;
        
        private VAppProductInfo productField;
        
        private bool installBootRequiredField;
        
        private bool installBootRequiredFieldSpecified;
        
        private FaultToleranceConfigInfo ftInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string vmPathName {
            get {
                return this.vmPathNameField;
            }
            set {
                this.vmPathNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int memorySizeMB {
            get {
                return this.memorySizeMBField;
            }
            set {
                this.memorySizeMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memorySizeMBSpecified {
            get {
                return this.memorySizeMBFieldSpecified;
            }
            set {
                this.memorySizeMBFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int cpuReservation {
            get {
                return this.cpuReservationField;
            }
            set {
                this.cpuReservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cpuReservationSpecified {
            get {
                return this.cpuReservationFieldSpecified;
            }
            set {
                this.cpuReservationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int memoryReservation {
            get {
                return this.memoryReservationField;
            }
            set {
                this.memoryReservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool memoryReservationSpecified {
            get {
                return this.memoryReservationFieldSpecified;
            }
            set {
                this.memoryReservationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int numCpu {
            get {
                return this.numCpuField;
            }
            set {
                this.numCpuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numCpuSpecified {
            get {
                return this.numCpuFieldSpecified;
            }
            set {
                this.numCpuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int numEthernetCards {
            get {
                return this.numEthernetCardsField;
            }
            set {
                this.numEthernetCardsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numEthernetCardsSpecified {
            get {
                return this.numEthernetCardsFieldSpecified;
            }
            set {
                this.numEthernetCardsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int numVirtualDisks {
            get {
                return this.numVirtualDisksField;
            }
            set {
                this.numVirtualDisksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numVirtualDisksSpecified {
            get {
                return this.numVirtualDisksFieldSpecified;
            }
            set {
                this.numVirtualDisksFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string instanceUuid {
            get {
                return this.instanceUuidField;
            }
            set {
                this.instanceUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string guestId {
            get {
                return this.guestIdField;
            }
            set {
                this.guestIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string guestFullName {
            get {
                return this.guestFullNameField;
            }
            set {
                this.guestFullNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public VAppProductInfo product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool installBootRequired {
            get {
                return this.installBootRequiredField;
            }
            set {
                this.installBootRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installBootRequiredSpecified {
            get {
                return this.installBootRequiredFieldSpecified;
            }
            set {
                this.installBootRequiredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public FaultToleranceConfigInfo ftInfo {
            get {
                return this.ftInfoField;
            }
            set {
                this.ftInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineStorageSummary : DynamicData {
        
        private long committedField;
        
        private long uncommittedField;
        
        private long unsharedField;
        
        private System.DateTime timestampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long committed {
            get {
                return this.committedField;
            }
            set {
                this.committedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long uncommitted {
            get {
                return this.uncommittedField;
            }
            set {
                this.uncommittedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long unshared {
            get {
                return this.unsharedField;
            }
            set {
                this.unsharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
}
