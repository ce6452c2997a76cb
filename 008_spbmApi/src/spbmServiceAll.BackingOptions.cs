namespace spbmApi {
    using System;
    using System.Xml.Serialization;

    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class HostDiskMappingPartitionOption : DynamicData {
        
        private string nameField;
        
        private string fileSystemField;
        
        private long capacityInKbField;
        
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
        public string fileSystem {
            get {
                return this.fileSystemField;
            }
            set {
                this.fileSystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long capacityInKb {
            get {
                return this.capacityInKbField;
            }
            set {
                this.capacityInKbField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualCdromPassthroughBackingOption))]
    [XmlInclude(typeof(VirtualCdromAtapiBackingOption))]
    [XmlInclude(typeof(VirtualParallelPortFileBackingOption))]
    [XmlInclude(typeof(VirtualSerialPortFileBackingOption))]
    [XmlInclude(typeof(VirtualDeviceFileBackingOption))]
    [XmlInclude(typeof(VirtualDiskRawDiskVer2BackingOption))]
    [XmlInclude(typeof(VirtualDiskRawDiskMappingVer1BackingOption))]
    [XmlInclude(typeof(VirtualDiskPartitionedRawDiskVer2BackingOption))]
    [XmlInclude(typeof(VirtualCdromRemoteAtapiBackingOption))]
    [XmlInclude(typeof(VirtualEthernetCardNetworkBackingOption))]
    [XmlInclude(typeof(VirtualFloppyImageBackingOption))]
    [XmlInclude(typeof(VirtualCdromIsoBackingOption))]
    [XmlInclude(typeof(VirtualDiskFlatVer2BackingOption))]
    [XmlInclude(typeof(VirtualDiskSeSparseBackingOption))]
    [XmlInclude(typeof(VirtualDiskFlatVer1BackingOption))]
    [XmlInclude(typeof(VirtualDiskSparseVer1BackingOption))]
    [XmlInclude(typeof(VirtualDiskSparseVer2BackingOption))]
    [XmlInclude(typeof(VirtualDevicePipeBackingOption))]
    [XmlInclude(typeof(VirtualSerialPortURIBackingOption))]
    [XmlInclude(typeof(VirtualDeviceURIBackingOption))]
    [XmlInclude(typeof(VirtualUSBRemoteClientBackingOption))]
    [XmlInclude(typeof(VirtualDeviceRemoteDeviceBackingOption))]
    [XmlInclude(typeof(VirtualSerialPortPipeBackingOption))]
    [XmlInclude(typeof(VirtualPCIPassthroughPluginBackingOption))]
    [XmlInclude(typeof(VirtualSerialPortThinPrintBackingOption))]
    [XmlInclude(typeof(VirtualSriovEthernetCardSriovBackingOption))]
    [XmlInclude(typeof(VirtualEthernetCardOpaqueNetworkBackingOption))]
    [XmlInclude(typeof(VirtualEthernetCardDVPortBackingOption))]
    [XmlInclude(typeof(VirtualPCIPassthroughVmiopBackingOption))]
    [XmlInclude(typeof(VirtualParallelPortDeviceBackingOption))]
    [XmlInclude(typeof(VirtualPointingDeviceBackingOption))]
    [XmlInclude(typeof(VirtualSCSIPassthroughDeviceBackingOption))]
    [XmlInclude(typeof(VirtualEthernetCardLegacyNetworkBackingOption))]
    [XmlInclude(typeof(VirtualFloppyDeviceBackingOption))]
    [XmlInclude(typeof(VirtualPCIPassthroughDeviceBackingOption))]
    [XmlInclude(typeof(VirtualUSBRemoteHostBackingOption))]
    [XmlInclude(typeof(VirtualDeviceDeviceBackingOption))]
    [XmlInclude(typeof(VirtualCdromRemotePassthroughBackingOption))]
    [XmlInclude(typeof(VirtualSerialPortDeviceBackingOption))]
    [XmlInclude(typeof(VirtualSoundCardDeviceBackingOption))]
    [XmlInclude(typeof(VirtualUSBUSBBackingOption))]
    [XmlInclude(typeof(VirtualFloppyRemoteDeviceBackingOption))]
    public partial class VirtualDeviceBackingOption : DynamicData {
        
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
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSriovEthernetCardSriovBackingOption : VirtualDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSerialPortThinPrintBackingOption : VirtualDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualPCIPassthroughVmiopBackingOption))]
    public partial class VirtualPCIPassthroughPluginBackingOption : VirtualDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualPCIPassthroughVmiopBackingOption : VirtualPCIPassthroughPluginBackingOption {
        
        private StringOption vgpuField;
        
        private int maxInstancesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StringOption vgpu {
            get {
                return this.vgpuField;
            }
            set {
                this.vgpuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int maxInstances {
            get {
                return this.maxInstancesField;
            }
            set {
                this.maxInstancesField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualEthernetCardDVPortBackingOption : VirtualDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualEthernetCardOpaqueNetworkBackingOption : VirtualDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualSerialPortURIBackingOption))]
    public partial class VirtualDeviceURIBackingOption : VirtualDeviceBackingOption {
        
        private ChoiceOption directionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption directions {
            get {
                return this.directionsField;
            }
            set {
                this.directionsField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSerialPortURIBackingOption : VirtualDeviceURIBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualSerialPortPipeBackingOption))]
    public partial class VirtualDevicePipeBackingOption : VirtualDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSerialPortPipeBackingOption : VirtualDevicePipeBackingOption {
        
        private ChoiceOption endpointField;
        
        private BoolOption noRxLossField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoolOption noRxLoss {
            get {
                return this.noRxLossField;
            }
            set {
                this.noRxLossField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualCdromRemotePassthroughBackingOption))]
    [XmlInclude(typeof(VirtualFloppyRemoteDeviceBackingOption))]
    [XmlInclude(typeof(VirtualUSBRemoteClientBackingOption))]
    public partial class VirtualDeviceRemoteDeviceBackingOption : VirtualDeviceBackingOption {
        
        private BoolOption autoDetectAvailableField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption autoDetectAvailable {
            get {
                return this.autoDetectAvailableField;
            }
            set {
                this.autoDetectAvailableField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualUSBRemoteClientBackingOption : VirtualDeviceRemoteDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualFloppyRemoteDeviceBackingOption : VirtualDeviceRemoteDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualCdromRemotePassthroughBackingOption : VirtualDeviceRemoteDeviceBackingOption {
        
        private BoolOption exclusiveField;
        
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
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualCdromRemoteAtapiBackingOption))]
    [XmlInclude(typeof(VirtualDiskPartitionedRawDiskVer2BackingOption))]
    [XmlInclude(typeof(VirtualDiskRawDiskVer2BackingOption))]
    [XmlInclude(typeof(VirtualDiskRawDiskMappingVer1BackingOption))]
    [XmlInclude(typeof(VirtualEthernetCardNetworkBackingOption))]
    [XmlInclude(typeof(VirtualEthernetCardLegacyNetworkBackingOption))]
    [XmlInclude(typeof(VirtualFloppyDeviceBackingOption))]
    [XmlInclude(typeof(VirtualPCIPassthroughDeviceBackingOption))]
    [XmlInclude(typeof(VirtualCdromAtapiBackingOption))]
    [XmlInclude(typeof(VirtualCdromPassthroughBackingOption))]
    [XmlInclude(typeof(VirtualUSBRemoteHostBackingOption))]
    [XmlInclude(typeof(VirtualUSBUSBBackingOption))]
    [XmlInclude(typeof(VirtualSoundCardDeviceBackingOption))]
    [XmlInclude(typeof(VirtualSerialPortDeviceBackingOption))]
    [XmlInclude(typeof(VirtualSCSIPassthroughDeviceBackingOption))]
    [XmlInclude(typeof(VirtualPointingDeviceBackingOption))]
    [XmlInclude(typeof(VirtualParallelPortDeviceBackingOption))]
    public partial class VirtualDeviceDeviceBackingOption : VirtualDeviceBackingOption {
        
        private BoolOption autoDetectAvailableField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoolOption autoDetectAvailable {
            get {
                return this.autoDetectAvailableField;
            }
            set {
                this.autoDetectAvailableField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualUSBRemoteHostBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualUSBUSBBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSoundCardDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSerialPortDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSCSIPassthroughDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualPointingDeviceBackingOption : VirtualDeviceDeviceBackingOption {
        
        private ChoiceOption hostPointingDeviceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption hostPointingDevice {
            get {
                return this.hostPointingDeviceField;
            }
            set {
                this.hostPointingDeviceField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualParallelPortDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualPCIPassthroughDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualFloppyDeviceBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualEthernetCardLegacyNetworkBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualEthernetCardNetworkBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskRawDiskMappingVer1BackingOption : VirtualDeviceDeviceBackingOption {
        
        private ChoiceOption descriptorFileNameExtensionsField;
        
        private ChoiceOption compatibilityModeField;
        
        private ChoiceOption diskModeField;
        
        private bool uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption descriptorFileNameExtensions {
            get {
                return this.descriptorFileNameExtensionsField;
            }
            set {
                this.descriptorFileNameExtensionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ChoiceOption compatibilityMode {
            get {
                return this.compatibilityModeField;
            }
            set {
                this.compatibilityModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ChoiceOption diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualDiskPartitionedRawDiskVer2BackingOption))]
    public partial class VirtualDiskRawDiskVer2BackingOption : VirtualDeviceDeviceBackingOption {
        
        private ChoiceOption descriptorFileNameExtensionsField;
        
        private bool uuidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ChoiceOption descriptorFileNameExtensions {
            get {
                return this.descriptorFileNameExtensionsField;
            }
            set {
                this.descriptorFileNameExtensionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualDiskPartitionedRawDiskVer2BackingOption : VirtualDiskRawDiskVer2BackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualCdromRemoteAtapiBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualCdromAtapiBackingOption : VirtualDeviceDeviceBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualCdromPassthroughBackingOption : VirtualDeviceDeviceBackingOption {
        
        private BoolOption exclusiveField;
        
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
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [XmlInclude(typeof(VirtualCdromIsoBackingOption))]
    [XmlInclude(typeof(VirtualDiskFlatVer2BackingOption))]
    [XmlInclude(typeof(VirtualDiskSeSparseBackingOption))]
    [XmlInclude(typeof(VirtualFloppyImageBackingOption))]
    [XmlInclude(typeof(VirtualDiskFlatVer1BackingOption))]
    [XmlInclude(typeof(VirtualDiskSparseVer1BackingOption))]
    [XmlInclude(typeof(VirtualDiskSparseVer2BackingOption))]
    [XmlInclude(typeof(VirtualSerialPortFileBackingOption))]
    [XmlInclude(typeof(VirtualParallelPortFileBackingOption))]
    public partial class VirtualDeviceFileBackingOption : VirtualDeviceBackingOption {
        
        private ChoiceOption fileNameExtensionsField;
        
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
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualSerialPortFileBackingOption : VirtualDeviceFileBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualParallelPortFileBackingOption : VirtualDeviceFileBackingOption {
    }
    
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VirtualFloppyImageBackingOption : VirtualDeviceFileBackingOption {
    }
}
