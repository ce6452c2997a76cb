namespace spbmApi {
    using System.Xml.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineVMCIDeviceOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualNVMEControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParaVirtualSCSIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualAHCIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHdAudioCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSIOControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVMIROMOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3VrdmaOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualKeyboardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSriovEthernetCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthroughOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualIDEControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicSASControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet2Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000eOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualBusLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBXHCIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnetOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSATAControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVideoCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPS2ControllerOption))]
    public class VirtualDeviceOption : DynamicData {
        
        private string typeField;
        
        private VirtualDeviceConnectOption connectOptionField;
        
        private VirtualDeviceBusSlotOption busSlotOptionField;
        
        private string controllerTypeField;
        
        private BoolOption autoAssignControllerField;
        
        private VirtualDeviceBackingOption[] backingOptionField;
        
        private int defaultBackingOptionIndexField;
        
        private bool defaultBackingOptionIndexFieldSpecified;
        
        private string[] licensingLimitField;
        
        private bool deprecatedField;
        
        private bool plugAndPlayField;
        
        private bool hotRemoveSupportedField;
        
        private bool hotRemoveSupportedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualDeviceConnectOption connectOption {
            get {
                return this.connectOptionField;
            }
            set {
                this.connectOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VirtualDeviceBusSlotOption busSlotOption {
            get {
                return this.busSlotOptionField;
            }
            set {
                this.busSlotOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string controllerType {
            get {
                return this.controllerTypeField;
            }
            set {
                this.controllerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BoolOption autoAssignController {
            get {
                return this.autoAssignControllerField;
            }
            set {
                this.autoAssignControllerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("backingOption", Order=5)]
        public VirtualDeviceBackingOption[] backingOption {
            get {
                return this.backingOptionField;
            }
            set {
                this.backingOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int defaultBackingOptionIndex {
            get {
                return this.defaultBackingOptionIndexField;
            }
            set {
                this.defaultBackingOptionIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultBackingOptionIndexSpecified {
            get {
                return this.defaultBackingOptionIndexFieldSpecified;
            }
            set {
                this.defaultBackingOptionIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("licensingLimit", Order=7)]
        public string[] licensingLimit {
            get {
                return this.licensingLimitField;
            }
            set {
                this.licensingLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool deprecated {
            get {
                return this.deprecatedField;
            }
            set {
                this.deprecatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool plugAndPlay {
            get {
                return this.plugAndPlayField;
            }
            set {
                this.plugAndPlayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool hotRemoveSupported {
            get {
                return this.hotRemoveSupportedField;
            }
            set {
                this.hotRemoveSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hotRemoveSupportedSpecified {
            get {
                return this.hotRemoveSupportedFieldSpecified;
            }
            set {
                this.hotRemoveSupportedFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualDeviceConnectOption : DynamicData {
        
        private BoolOption startConnectedField;
        
        private BoolOption allowGuestControlField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption startConnected {
            get {
                return this.startConnectedField;
            }
            set {
                this.startConnectedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption allowGuestControl {
            get {
                return this.allowGuestControlField;
            }
            set {
                this.allowGuestControlField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualDeviceBusSlotOption : DynamicData {
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualVideoCardOption : VirtualDeviceOption {
        
        private LongOption videoRamSizeInKBField;
        
        private IntOption numDisplaysField;
        
        private BoolOption useAutoDetectField;
        
        private BoolOption support3DField;
        
        private BoolOption use3dRendererSupportedField;
        
        private LongOption graphicsMemorySizeInKBField;
        
        private BoolOption graphicsMemorySizeSupportedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LongOption videoRamSizeInKB {
            get {
                return this.videoRamSizeInKBField;
            }
            set {
                this.videoRamSizeInKBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntOption numDisplays {
            get {
                return this.numDisplaysField;
            }
            set {
                this.numDisplaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption useAutoDetect {
            get {
                return this.useAutoDetectField;
            }
            set {
                this.useAutoDetectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BoolOption support3D {
            get {
                return this.support3DField;
            }
            set {
                this.support3DField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BoolOption use3dRendererSupported {
            get {
                return this.use3dRendererSupportedField;
            }
            set {
                this.use3dRendererSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LongOption graphicsMemorySizeInKB {
            get {
                return this.graphicsMemorySizeInKBField;
            }
            set {
                this.graphicsMemorySizeInKBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BoolOption graphicsMemorySizeSupported {
            get {
                return this.graphicsMemorySizeSupportedField;
            }
            set {
                this.graphicsMemorySizeSupportedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualVMIROMOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualMachineVMCIDeviceOption : VirtualDeviceOption {
        
        private BoolOption allowUnrestrictedCommunicationField;
        
        private VirtualMachineVMCIDeviceOptionFilterSpecOption filterSpecOptionField;
        
        private BoolOption filterSupportedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption allowUnrestrictedCommunication {
            get {
                return this.allowUnrestrictedCommunicationField;
            }
            set {
                this.allowUnrestrictedCommunicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualMachineVMCIDeviceOptionFilterSpecOption filterSpecOption {
            get {
                return this.filterSpecOptionField;
            }
            set {
                this.filterSpecOptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption filterSupported {
            get {
                return this.filterSupportedField;
            }
            set {
                this.filterSupportedField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualMachineVMCIDeviceOptionFilterSpecOption : DynamicData {
        
        private ChoiceOption actionField;
        
        private ChoiceOption protocolField;
        
        private ChoiceOption directionField;
        
        private LongOption lowerDstPortBoundaryField;
        
        private LongOption upperDstPortBoundaryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ChoiceOption protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ChoiceOption direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LongOption lowerDstPortBoundary {
            get {
                return this.lowerDstPortBoundaryField;
            }
            set {
                this.lowerDstPortBoundaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public LongOption upperDstPortBoundary {
            get {
                return this.upperDstPortBoundaryField;
            }
            set {
                this.upperDstPortBoundaryField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualUSBOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualHdAudioCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371Option))]
    public class VirtualSoundCardOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualSoundBlaster16Option : VirtualSoundCardOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualHdAudioCardOption : VirtualSoundCardOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualEnsoniq1371Option : VirtualSoundCardOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualSerialPortOption : VirtualDeviceOption {
        
        private BoolOption yieldOnPollField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption yieldOnPoll {
            get {
                return this.yieldOnPollField;
            }
            set {
                this.yieldOnPollField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualSCSIPassthroughOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualPointingDeviceOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualParallelPortOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualPCIPassthroughOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualKeyboardOption : VirtualDeviceOption {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Serializable()]
    public class VirtualFloppyOption : VirtualDeviceOption {
    }
}
