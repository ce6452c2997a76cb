namespace EvveVex.Sms {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualCdromPassthroughBackingOption : VirtualDeviceDeviceBackingOption {
        
        private BoolOption exclusiveField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption exclusive {
            get {
                return this.exclusiveField;
            }
            set {
                this.exclusiveField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortFileBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyImageBackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskFlatVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer2BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskSparseVer1BackingOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromIsoBackingOption))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDeviceFileBackingOption : VirtualDeviceBackingOption {
        
        private ChoiceOption fileNameExtensionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption fileNameExtensions {
            get {
                return this.fileNameExtensionsField;
            }
            set {
                this.fileNameExtensionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskFlatVer2BackingOption : VirtualDeviceFileBackingOption {
        
        private ChoiceOption diskModeField;
        
        private BoolOption splitField;
        
        private BoolOption writeThroughField;
        
        private bool growableField;
        
        private bool hotGrowableField;
        
        private bool uuidField;
        
        private BoolOption thinProvisionedField;
        
        private BoolOption eagerlyScrubField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool growable {
            get {
                return this.growableField;
            }
            set {
                this.growableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool hotGrowable {
            get {
                return this.hotGrowableField;
            }
            set {
                this.hotGrowableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BoolOption thinProvisioned {
            get {
                return this.thinProvisionedField;
            }
            set {
                this.thinProvisionedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BoolOption eagerlyScrub {
            get {
                return this.eagerlyScrubField;
            }
            set {
                this.eagerlyScrubField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskFlatVer1BackingOption : VirtualDeviceFileBackingOption {
        
        private ChoiceOption diskModeField;
        
        private BoolOption splitField;
        
        private BoolOption writeThroughField;
        
        private bool growableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool growable {
            get {
                return this.growableField;
            }
            set {
                this.growableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskSparseVer2BackingOption : VirtualDeviceFileBackingOption {
        
        private ChoiceOption diskModeField;
        
        private BoolOption splitField;
        
        private BoolOption writeThroughField;
        
        private bool growableField;
        
        private bool hotGrowableField;
        
        private bool uuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool growable {
            get {
                return this.growableField;
            }
            set {
                this.growableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool hotGrowable {
            get {
                return this.hotGrowableField;
            }
            set {
                this.hotGrowableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskSparseVer1BackingOption : VirtualDeviceFileBackingOption {
        
        private ChoiceOption diskModesField;
        
        private BoolOption splitField;
        
        private BoolOption writeThroughField;
        
        private bool growableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption diskModes {
            get {
                return this.diskModesField;
            }
            set {
                this.diskModesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool growable {
            get {
                return this.growableField;
            }
            set {
                this.growableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVideoCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVMIROMOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualMachineVMCIDeviceOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSerialPortOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIPassthroughOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPointingDeviceOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualParallelPortOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIPassthroughOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualKeyboardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualFloppyOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEthernetCardOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnetOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet2Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualDiskOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualUSBControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSIOControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSCSIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicSASControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualLsiLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualBusLogicControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ParaVirtualSCSIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPS2ControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCIControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualIDEControllerOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualCdromOption))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDeviceOption : DynamicData {
        
        private string typeField;
        
        private VirtualDeviceConnectOption connectOptionField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VirtualDeviceConnectOption connectOption {
            get {
                return this.connectOptionField;
            }
            set {
                this.connectOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string controllerType {
            get {
                return this.controllerTypeField;
            }
            set {
                this.controllerTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BoolOption autoAssignController {
            get {
                return this.autoAssignControllerField;
            }
            set {
                this.autoAssignControllerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("backingOption", Order=4)]
        public VirtualDeviceBackingOption[] backingOption {
            get {
                return this.backingOptionField;
            }
            set {
                this.backingOptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int defaultBackingOptionIndex {
            get {
                return this.defaultBackingOptionIndexField;
            }
            set {
                this.defaultBackingOptionIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultBackingOptionIndexSpecified {
            get {
                return this.defaultBackingOptionIndexFieldSpecified;
            }
            set {
                this.defaultBackingOptionIndexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("licensingLimit", Order=6)]
        public string[] licensingLimit {
            get {
                return this.licensingLimitField;
            }
            set {
                this.licensingLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool deprecated {
            get {
                return this.deprecatedField;
            }
            set {
                this.deprecatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool plugAndPlay {
            get {
                return this.plugAndPlayField;
            }
            set {
                this.plugAndPlayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool hotRemoveSupported {
            get {
                return this.hotRemoveSupportedField;
            }
            set {
                this.hotRemoveSupportedField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDeviceConnectOption : DynamicData {
        
        private BoolOption startConnectedField;
        
        private BoolOption allowGuestControlField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption startConnected {
            get {
                return this.startConnectedField;
            }
            set {
                this.startConnectedField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualVideoCardOption : VirtualDeviceOption {
        
        private LongOption videoRamSizeInKBField;
        
        private IntOption numDisplaysField;
        
        private BoolOption useAutoDetectField;
        
        private BoolOption support3DField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LongOption videoRamSizeInKB {
            get {
                return this.videoRamSizeInKBField;
            }
            set {
                this.videoRamSizeInKBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IntOption numDisplays {
            get {
                return this.numDisplaysField;
            }
            set {
                this.numDisplaysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption useAutoDetect {
            get {
                return this.useAutoDetectField;
            }
            set {
                this.useAutoDetectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BoolOption support3D {
            get {
                return this.support3DField;
            }
            set {
                this.support3DField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualMachineVMCIDeviceOption : VirtualDeviceOption {
        
        private BoolOption allowUnrestrictedCommunicationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption allowUnrestrictedCommunication {
            get {
                return this.allowUnrestrictedCommunicationField;
            }
            set {
                this.allowUnrestrictedCommunicationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualSoundBlaster16Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualEnsoniq1371Option))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSoundCardOption : VirtualDeviceOption {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSerialPortOption : VirtualDeviceOption {
        
        private BoolOption yieldOnPollField;
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnetOption))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet2Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualPCNet32Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualE1000Option))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualEthernetCardOption : VirtualDeviceOption {
        
        private ChoiceOption supportedOUIField;
        
        private ChoiceOption macTypeField;
        
        private BoolOption wakeOnLanEnabledField;
        
        private bool vmDirectPathGen2SupportedField;
        
        private bool vmDirectPathGen2SupportedFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption supportedOUI {
            get {
                return this.supportedOUIField;
            }
            set {
                this.supportedOUIField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ChoiceOption macType {
            get {
                return this.macTypeField;
            }
            set {
                this.macTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoolOption wakeOnLanEnabled {
            get {
                return this.wakeOnLanEnabledField;
            }
            set {
                this.wakeOnLanEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool vmDirectPathGen2Supported {
            get {
                return this.vmDirectPathGen2SupportedField;
            }
            set {
                this.vmDirectPathGen2SupportedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmDirectPathGen2SupportedSpecified {
            get {
                return this.vmDirectPathGen2SupportedFieldSpecified;
            }
            set {
                this.vmDirectPathGen2SupportedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet3Option))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VirtualVmxnet2Option))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualVmxnetOption : VirtualEthernetCardOption {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualPCNet32Option : VirtualEthernetCardOption {
        
        private bool supportsMorphingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool supportsMorphing {
            get {
                return this.supportsMorphingField;
            }
            set {
                this.supportsMorphingField = value;
            }
        }
    }
}
