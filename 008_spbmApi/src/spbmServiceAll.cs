namespace spbmApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineFlagInfo : DynamicData {
        
        private bool disableAccelerationField;
        
        private bool disableAccelerationFieldSpecified;
        
        private bool enableLoggingField;
        
        private bool enableLoggingFieldSpecified;
        
        private bool useToeField;
        
        private bool useToeFieldSpecified;
        
        private bool runWithDebugInfoField;
        
        private bool runWithDebugInfoFieldSpecified;
        
        private string monitorTypeField;
        
        private string htSharingField;
        
        private bool snapshotDisabledField;
        
        private bool snapshotDisabledFieldSpecified;
        
        private bool snapshotLockedField;
        
        private bool snapshotLockedFieldSpecified;
        
        private bool diskUuidEnabledField;
        
        private bool diskUuidEnabledFieldSpecified;
        
        private string virtualMmuUsageField;
        
        private string virtualExecUsageField;
        
        private string snapshotPowerOffBehaviorField;
        
        private bool recordReplayEnabledField;
        
        private bool recordReplayEnabledFieldSpecified;
        
        private string faultToleranceTypeField;
        
        private bool cbrcCacheEnabledField;
        
        private bool cbrcCacheEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool disableAcceleration {
            get {
                return this.disableAccelerationField;
            }
            set {
                this.disableAccelerationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableAccelerationSpecified {
            get {
                return this.disableAccelerationFieldSpecified;
            }
            set {
                this.disableAccelerationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableLogging {
            get {
                return this.enableLoggingField;
            }
            set {
                this.enableLoggingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLoggingSpecified {
            get {
                return this.enableLoggingFieldSpecified;
            }
            set {
                this.enableLoggingFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool useToe {
            get {
                return this.useToeField;
            }
            set {
                this.useToeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useToeSpecified {
            get {
                return this.useToeFieldSpecified;
            }
            set {
                this.useToeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool runWithDebugInfo {
            get {
                return this.runWithDebugInfoField;
            }
            set {
                this.runWithDebugInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool runWithDebugInfoSpecified {
            get {
                return this.runWithDebugInfoFieldSpecified;
            }
            set {
                this.runWithDebugInfoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string monitorType {
            get {
                return this.monitorTypeField;
            }
            set {
                this.monitorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string htSharing {
            get {
                return this.htSharingField;
            }
            set {
                this.htSharingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool snapshotDisabled {
            get {
                return this.snapshotDisabledField;
            }
            set {
                this.snapshotDisabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snapshotDisabledSpecified {
            get {
                return this.snapshotDisabledFieldSpecified;
            }
            set {
                this.snapshotDisabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool snapshotLocked {
            get {
                return this.snapshotLockedField;
            }
            set {
                this.snapshotLockedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool snapshotLockedSpecified {
            get {
                return this.snapshotLockedFieldSpecified;
            }
            set {
                this.snapshotLockedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool diskUuidEnabled {
            get {
                return this.diskUuidEnabledField;
            }
            set {
                this.diskUuidEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskUuidEnabledSpecified {
            get {
                return this.diskUuidEnabledFieldSpecified;
            }
            set {
                this.diskUuidEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string virtualMmuUsage {
            get {
                return this.virtualMmuUsageField;
            }
            set {
                this.virtualMmuUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string virtualExecUsage {
            get {
                return this.virtualExecUsageField;
            }
            set {
                this.virtualExecUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string snapshotPowerOffBehavior {
            get {
                return this.snapshotPowerOffBehaviorField;
            }
            set {
                this.snapshotPowerOffBehaviorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool recordReplayEnabled {
            get {
                return this.recordReplayEnabledField;
            }
            set {
                this.recordReplayEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordReplayEnabledSpecified {
            get {
                return this.recordReplayEnabledFieldSpecified;
            }
            set {
                this.recordReplayEnabledFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string faultToleranceType {
            get {
                return this.faultToleranceTypeField;
            }
            set {
                this.faultToleranceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool cbrcCacheEnabled {
            get {
                return this.cbrcCacheEnabledField;
            }
            set {
                this.cbrcCacheEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cbrcCacheEnabledSpecified {
            get {
                return this.cbrcCacheEnabledFieldSpecified;
            }
            set {
                this.cbrcCacheEnabledFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineConsolePreferences : DynamicData {
        
        private bool powerOnWhenOpenedField;
        
        private bool powerOnWhenOpenedFieldSpecified;
        
        private bool enterFullScreenOnPowerOnField;
        
        private bool enterFullScreenOnPowerOnFieldSpecified;
        
        private bool closeOnPowerOffOrSuspendField;
        
        private bool closeOnPowerOffOrSuspendFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool powerOnWhenOpened {
            get {
                return this.powerOnWhenOpenedField;
            }
            set {
                this.powerOnWhenOpenedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool powerOnWhenOpenedSpecified {
            get {
                return this.powerOnWhenOpenedFieldSpecified;
            }
            set {
                this.powerOnWhenOpenedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enterFullScreenOnPowerOn {
            get {
                return this.enterFullScreenOnPowerOnField;
            }
            set {
                this.enterFullScreenOnPowerOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enterFullScreenOnPowerOnSpecified {
            get {
                return this.enterFullScreenOnPowerOnFieldSpecified;
            }
            set {
                this.enterFullScreenOnPowerOnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool closeOnPowerOffOrSuspend {
            get {
                return this.closeOnPowerOffOrSuspendField;
            }
            set {
                this.closeOnPowerOffOrSuspendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool closeOnPowerOffOrSuspendSpecified {
            get {
                return this.closeOnPowerOffOrSuspendFieldSpecified;
            }
            set {
                this.closeOnPowerOffOrSuspendFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualMachineDefaultPowerOpInfo : DynamicData {
        
        private string powerOffTypeField;
        
        private string suspendTypeField;
        
        private string resetTypeField;
        
        private string defaultPowerOffTypeField;
        
        private string defaultSuspendTypeField;
        
        private string defaultResetTypeField;
        
        private string standbyActionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string powerOffType {
            get {
                return this.powerOffTypeField;
            }
            set {
                this.powerOffTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string suspendType {
            get {
                return this.suspendTypeField;
            }
            set {
                this.suspendTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string resetType {
            get {
                return this.resetTypeField;
            }
            set {
                this.resetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string defaultPowerOffType {
            get {
                return this.defaultPowerOffTypeField;
            }
            set {
                this.defaultPowerOffTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string defaultSuspendType {
            get {
                return this.defaultSuspendTypeField;
            }
            set {
                this.defaultSuspendTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string defaultResetType {
            get {
                return this.defaultResetTypeField;
            }
            set {
                this.defaultResetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string standbyAction {
            get {
                return this.standbyActionField;
            }
            set {
                this.standbyActionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskConfigSpec))]
    public class VirtualDeviceConfigSpec : DynamicData {
        
        private VirtualDeviceConfigSpecOperation operationField;
        
        private bool operationFieldSpecified;
        
        private VirtualDeviceConfigSpecFileOperation fileOperationField;
        
        private bool fileOperationFieldSpecified;
        
        private VirtualDevice deviceField;
        
        private VirtualMachineProfileSpec[] profileField;
        
        private VirtualDeviceConfigSpecBackingSpec backingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualDeviceConfigSpecOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operationSpecified {
            get {
                return this.operationFieldSpecified;
            }
            set {
                this.operationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualDeviceConfigSpecFileOperation fileOperation {
            get {
                return this.fileOperationField;
            }
            set {
                this.fileOperationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileOperationSpecified {
            get {
                return this.fileOperationFieldSpecified;
            }
            set {
                this.fileOperationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualDevice device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("profile", Order=3)]
        public VirtualMachineProfileSpec[] profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualDeviceConfigSpecBackingSpec backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPS2Controller))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSATAController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualAHCIController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualIDEController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthrough))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualBusLogicController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000e))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParaVirtualSCSIController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSIOController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicSASController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3Vrdma))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSriovEthernetCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBXHCIController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHdAudioCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPort))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPort))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthrough))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineVMIROM))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineVMCIDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSB))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineVideoCard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualNVMEController))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdrom))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualKeyboard))]
    public class VirtualDevice : DynamicData {
        
        private int keyField;
        
        private Description deviceInfoField;
        
        private VirtualDeviceBackingInfo backingField;
        
        private VirtualDeviceConnectInfo connectableField;
        
        private VirtualDeviceBusSlotInfo slotInfoField;
        
        private int controllerKeyField;
        
        private bool controllerKeyFieldSpecified;
        
        private int unitNumberField;
        
        private bool unitNumberFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Description deviceInfo {
            get {
                return this.deviceInfoField;
            }
            set {
                this.deviceInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualDeviceBackingInfo backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public VirtualDeviceConnectInfo connectable {
            get {
                return this.connectableField;
            }
            set {
                this.connectableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public VirtualDeviceBusSlotInfo slotInfo {
            get {
                return this.slotInfoField;
            }
            set {
                this.slotInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int controllerKey {
            get {
                return this.controllerKeyField;
            }
            set {
                this.controllerKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controllerKeySpecified {
            get {
                return this.controllerKeyFieldSpecified;
            }
            set {
                this.controllerKeyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int unitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitNumberSpecified {
            get {
                return this.unitNumberFieldSpecified;
            }
            set {
                this.unitNumberFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromRemotePassthroughBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromRemoteAtapiBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBRemoteClientBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyRemoteDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBRemoteHostBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBUSBBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceRemoteDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthroughVmiopBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardOpaqueNetworkBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthroughPluginBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSriovEthernetCardSriovBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortThinPrintBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDevicePipeBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortPipeBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortURIBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardDistributedVirtualPortBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceURIBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskMappingVer1BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSeSparseBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyImageBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortFileBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortFileBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromIsoBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer1BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer1BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer2BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDeviceFileBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardLegacyNetworkBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthroughDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromAtapiBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromPassthroughBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskPartitionedRawDiskVer2BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNetworkBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskVer2BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer2BackingInfo))]
    public class VirtualDeviceBackingInfo : DynamicData {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualSriovEthernetCardSriovBackingInfo : VirtualDeviceBackingInfo {
        
        private VirtualPCIPassthroughDeviceBackingInfo physicalFunctionBackingField;
        
        private VirtualPCIPassthroughDeviceBackingInfo virtualFunctionBackingField;
        
        private int virtualFunctionIndexField;
        
        private bool virtualFunctionIndexFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualPCIPassthroughDeviceBackingInfo physicalFunctionBacking {
            get {
                return this.physicalFunctionBackingField;
            }
            set {
                this.physicalFunctionBackingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualPCIPassthroughDeviceBackingInfo virtualFunctionBacking {
            get {
                return this.virtualFunctionBackingField;
            }
            set {
                this.virtualFunctionBackingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int virtualFunctionIndex {
            get {
                return this.virtualFunctionIndexField;
            }
            set {
                this.virtualFunctionIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualFunctionIndexSpecified {
            get {
                return this.virtualFunctionIndexFieldSpecified;
            }
            set {
                this.virtualFunctionIndexFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualPCIPassthroughDeviceBackingInfo : VirtualDeviceDeviceBackingInfo {
        
        private string idField;
        
        private string deviceIdField;
        
        private string systemIdField;
        
        private short vendorIdField;
        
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
        public string deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string systemId {
            get {
                return this.systemIdField;
            }
            set {
                this.systemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public short vendorId {
            get {
                return this.vendorIdField;
            }
            set {
                this.vendorIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskPartitionedRawDiskVer2BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskRawDiskVer2BackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardNetworkBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardLegacyNetworkBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromAtapiBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromPassthroughBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBUSBBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBRemoteHostBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthroughDeviceBackingInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughDeviceBackingInfo))]
    public class VirtualDeviceDeviceBackingInfo : VirtualDeviceBackingInfo {
        
        private string deviceNameField;
        
        private bool useAutoDetectField;
        
        private bool useAutoDetectFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool useAutoDetect {
            get {
                return this.useAutoDetectField;
            }
            set {
                this.useAutoDetectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useAutoDetectSpecified {
            get {
                return this.useAutoDetectFieldSpecified;
            }
            set {
                this.useAutoDetectFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualUSBRemoteHostBackingInfo : VirtualDeviceDeviceBackingInfo {
        
        private string hostnameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string hostname {
            get {
                return this.hostnameField;
            }
            set {
                this.hostnameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualUSBUSBBackingInfo : VirtualDeviceDeviceBackingInfo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VirtualSoundCardDeviceBackingInfo : VirtualDeviceDeviceBackingInfo {
    }
}
