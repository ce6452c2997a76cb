namespace EvveVex.Sms {
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ConnectedIso : OvfExport {
        
        private VirtualCdrom cdromField;
        
        private string filenameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualCdrom cdrom {
            get {
                return this.cdromField;
            }
            set {
                this.cdromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class OutOfBounds : VimFault {
        
        private string argumentNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string argumentName {
            get {
                return this.argumentNameField;
            }
            set {
                this.argumentNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoCompatibleHostWithAccessToDevice))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class NoCompatibleHost : VimFault {
        
        private ManagedObjectReference[] hostField;
        
        private LocalizedMethodFault[] errorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("host", Order=0)]
        public ManagedObjectReference[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("error", Order=1)]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class MismatchedBundle : VimFault {
        
        private string bundleUuidField;
        
        private string hostUuidField;
        
        private int bundleBuildNumberField;
        
        private int hostBuildNumberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string bundleUuid {
            get {
                return this.bundleUuidField;
            }
            set {
                this.bundleUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hostUuid {
            get {
                return this.hostUuidField;
            }
            set {
                this.hostUuidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bundleBuildNumber {
            get {
                return this.bundleBuildNumberField;
            }
            set {
                this.bundleBuildNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int hostBuildNumber {
            get {
                return this.hostBuildNumberField;
            }
            set {
                this.hostBuildNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WillModifyConfigCpuRequirements))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionProtocolIncompatible))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionInterfaceIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotLicensed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkDown))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkCapacityLow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UncommittedUndoableDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ToolsInstallationInProgress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TooManyDisksOnLegacyHost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendedRelocateNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotRevertIssue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotCopyNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotMoveToNonHomeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotMoveNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotMoveFromNonHomeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotCloneNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HotSnapshotMoveNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReadOnlyDisksWithLegacyDestination))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMNotPreserved))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RDMConversionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoGuestHeartbeat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NetworksMayNotBeTheSame))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MismatchedVMotionNetworkNames))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MismatchedNetworkPolicies))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationNotReady))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationFeatureNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsharedSwapVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StorageVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonHomeRDMVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndependentDiskVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullStorageVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MigrationDisabled))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MaintenanceModeFileMove))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IncompatibleDefaultDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HAErrorsAtDest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceNotSameBuild))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceNeedsThickDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FaultToleranceAntiAffinityViolated))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DiskMoveTypeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisallowedMigrationDeviceAttached))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatacenterMismatch))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloneFromSnapshotNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CannotModifyConfigCpuRequirements))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AffinityConfigured))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class MigrationFault : VimFault {
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotLicensed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionNotConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkDown))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMotionLinkCapacityLow))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMotionInterfaceIssue : MigrationFault {
        
        private bool atSourceHostField;
        
        private string failedHostField;
        
        private ManagedObjectReference failedHostEntityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool atSourceHost {
            get {
                return this.atSourceHostField;
            }
            set {
                this.atSourceHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string failedHost {
            get {
                return this.failedHostField;
            }
            set {
                this.failedHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference failedHostEntity {
            get {
                return this.failedHostEntityField;
            }
            set {
                this.failedHostEntityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMotionLinkDown : VMotionInterfaceIssue {
        
        private string networkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class VMotionLinkCapacityLow : VMotionInterfaceIssue {
        
        private string networkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class TooManyDisksOnLegacyHost : MigrationFault {
        
        private int diskCountField;
        
        private bool timeoutDangerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int diskCount {
            get {
                return this.diskCountField;
            }
            set {
                this.diskCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool timeoutDanger {
            get {
                return this.timeoutDangerField;
            }
            set {
                this.timeoutDangerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class SnapshotRevertIssue : MigrationFault {
        
        private string snapshotNameField;
        
        private Event[] eventField;
        
        private bool errorsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string snapshotName {
            get {
                return this.snapshotNameField;
            }
            set {
                this.snapshotNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("event", Order=1)]
        public Event[] @event {
            get {
                return this.eventField;
            }
            set {
                this.eventField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotMoveToNonHomeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotMoveNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotMoveFromNonHomeNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SnapshotCloneNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HotSnapshotMoveNotSupported))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class SnapshotCopyNotSupported : MigrationFault {
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class ReadOnlyDisksWithLegacyDestination : MigrationFault {
        
        private int roDiskCountField;
        
        private bool timeoutDangerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int roDiskCount {
            get {
                return this.roDiskCountField;
            }
            set {
                this.roDiskCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool timeoutDanger {
            get {
                return this.timeoutDangerField;
            }
            set {
                this.timeoutDangerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class RDMNotPreserved : MigrationFault {
        
        private string deviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class RDMConversionNotSupported : MigrationFault {
        
        private string deviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class NetworksMayNotBeTheSame : MigrationFault {
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class MismatchedVMotionNetworkNames : MigrationFault {
        
        private string sourceNetworkField;
        
        private string destNetworkField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string sourceNetwork {
            get {
                return this.sourceNetworkField;
            }
            set {
                this.sourceNetworkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string destNetwork {
            get {
                return this.destNetworkField;
            }
            set {
                this.destNetworkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class MismatchedNetworkPolicies : MigrationFault {
        
        private string deviceField;
        
        private string backingField;
        
        private bool connectedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class MigrationNotReady : MigrationFault {
        
        private string reasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnsharedSwapVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StorageVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NonHomeRDMVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndependentDiskVMotionNotSupported))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FullStorageVMotionNotSupported))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class MigrationFeatureNotSupported : MigrationFault {
        
        private bool atSourceHostField;
        
        private string failedHostNameField;
        
        private ManagedObjectReference failedHostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool atSourceHost {
            get {
                return this.atSourceHostField;
            }
            set {
                this.atSourceHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string failedHostName {
            get {
                return this.failedHostNameField;
            }
            set {
                this.failedHostNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ManagedObjectReference failedHost {
            get {
                return this.failedHostField;
            }
            set {
                this.failedHostField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public partial class NonHomeRDMVMotionNotSupported : MigrationFeatureNotSupported {
        
        private string deviceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
}
