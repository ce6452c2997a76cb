namespace spbmApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(VirtualMachineDeviceRuntimeInfoVirtualEthernetCardRuntimeState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineDeviceRuntimeInfoDeviceRuntimeState : DynamicData {
        
        public VirtualMachineDeviceRuntimeInfoDeviceRuntimeState() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineDeviceRuntimeInfoVirtualEthernetCardRuntimeState : VirtualMachineDeviceRuntimeInfoDeviceRuntimeState {
        
        private bool vmDirectPathGen2ActiveField;
        
        private string[] vmDirectPathGen2InactiveReasonVmField;
        
        private string[] vmDirectPathGen2InactiveReasonOtherField;
        
        private string vmDirectPathGen2InactiveReasonExtendedField;

        private string reservationStatusField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string reservationStatus {
            get {
                return this.reservationStatusField;
            }
            set {
                this.reservationStatusField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineRuntimeInfoDasProtectionState : DynamicData {
        private bool dasProtectedField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool dasProtected {
            get {
                return this.dasProtectedField;
            }
            set {
                this.dasProtectedField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineQuestionInfo : DynamicData {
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


    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineGuestSummary : DynamicData {
        private string guestIdField;

        private string guestFullNameField;

        private VirtualMachineToolsStatus toolsStatusField;

        private bool toolsStatusFieldSpecified;

        private string toolsVersionStatusField;

        private string toolsVersionStatus2Field;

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
        public string toolsVersionStatus2 {
            get {
                return this.toolsVersionStatus2Field;
            }
            set {
                this.toolsVersionStatus2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string toolsRunningStatus {
            get {
                return this.toolsRunningStatusField;
            }
            set {
                this.toolsRunningStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineConfigSummary : DynamicData {
        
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

        private ManagedByInfo managedByField;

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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class VirtualMachineStorageSummary : DynamicData {
        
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
