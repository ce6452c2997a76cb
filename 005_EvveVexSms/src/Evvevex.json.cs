namespace EvveVex.Sms
{
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.ServiceModel;

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HostConfigChange : DynamicData
    {
    }
    /// <summary>
    /// The <code>HostCapability</code> data object type contains capability
    /// information about the host.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HostCapability : DynamicData
    {

        private bool recursiveResourcePoolsSupportedField;

        private bool cpuMemoryResourceConfigurationSupportedField;

        private bool rebootSupportedField;

        private bool shutdownSupportedField;

        private bool vmotionSupportedField;

        private bool standbySupportedField;

        private bool ipmiSupportedField;

        private bool ipmiSupportedFieldSpecified;

        private int maxSupportedVMsField;

        private bool maxSupportedVMsFieldSpecified;

        private int maxRunningVMsField;

        private bool maxRunningVMsFieldSpecified;

        private int maxSupportedVcpusField;

        private bool maxSupportedVcpusFieldSpecified;

        private bool datastorePrincipalSupportedField;

        private bool sanSupportedField;

        private bool nfsSupportedField;

        private bool iscsiSupportedField;

        private bool vlanTaggingSupportedField;

        private bool nicTeamingSupportedField;

        private bool highGuestMemSupportedField;

        private bool maintenanceModeSupportedField;

        private bool suspendedRelocateSupportedField;

        private bool restrictedSnapshotRelocateSupportedField;

        private bool perVmSwapFilesField;

        private bool localSwapDatastoreSupportedField;

        private bool unsharedSwapVMotionSupportedField;

        private bool backgroundSnapshotsSupportedField;

        private bool preAssignedPCIUnitNumbersSupportedField;

        private bool screenshotSupportedField;

        private bool scaledScreenshotSupportedField;

        private bool storageVMotionSupportedField;

        private bool storageVMotionSupportedFieldSpecified;

        private bool vmotionWithStorageVMotionSupportedField;

        private bool vmotionWithStorageVMotionSupportedFieldSpecified;

        private bool recordReplaySupportedField;

        private bool recordReplaySupportedFieldSpecified;

        private bool ftSupportedField;

        private bool ftSupportedFieldSpecified;

        private string replayUnsupportedReasonField;

        private string[] replayCompatibilityIssuesField;

        private string[] ftCompatibilityIssuesField;

        private bool loginBySSLThumbprintSupportedField;

        private bool loginBySSLThumbprintSupportedFieldSpecified;

        private bool cloneFromSnapshotSupportedField;

        private bool cloneFromSnapshotSupportedFieldSpecified;

        private bool deltaDiskBackingsSupportedField;

        private bool deltaDiskBackingsSupportedFieldSpecified;

        private bool perVMNetworkTrafficShapingSupportedField;

        private bool perVMNetworkTrafficShapingSupportedFieldSpecified;

        private bool tpmSupportedField;

        private bool tpmSupportedFieldSpecified;

        private HostCpuIdInfo[] supportedCpuFeatureField;

        private bool virtualExecUsageSupportedField;

        private bool virtualExecUsageSupportedFieldSpecified;

        private bool storageIORMSupportedField;

        private bool storageIORMSupportedFieldSpecified;

        private bool vmDirectPathGen2SupportedField;

        private bool vmDirectPathGen2SupportedFieldSpecified;

        private string[] vmDirectPathGen2UnsupportedReasonField;

        private string vmDirectPathGen2UnsupportedReasonExtendedField;

        private bool vStorageCapableField;

        private bool vStorageCapableFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool recursiveResourcePoolsSupported
        {
            get
            {
                return this.recursiveResourcePoolsSupportedField;
            }
            set
            {
                this.recursiveResourcePoolsSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool cpuMemoryResourceConfigurationSupported
        {
            get
            {
                return this.cpuMemoryResourceConfigurationSupportedField;
            }
            set
            {
                this.cpuMemoryResourceConfigurationSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool rebootSupported
        {
            get
            {
                return this.rebootSupportedField;
            }
            set
            {
                this.rebootSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool shutdownSupported
        {
            get
            {
                return this.shutdownSupportedField;
            }
            set
            {
                this.shutdownSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool vmotionSupported
        {
            get
            {
                return this.vmotionSupportedField;
            }
            set
            {
                this.vmotionSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool standbySupported
        {
            get
            {
                return this.standbySupportedField;
            }
            set
            {
                this.standbySupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool ipmiSupported
        {
            get
            {
                return this.ipmiSupportedField;
            }
            set
            {
                this.ipmiSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ipmiSupportedSpecified
        {
            get
            {
                return this.ipmiSupportedFieldSpecified;
            }
            set
            {
                this.ipmiSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int maxSupportedVMs
        {
            get
            {
                return this.maxSupportedVMsField;
            }
            set
            {
                this.maxSupportedVMsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSupportedVMsSpecified
        {
            get
            {
                return this.maxSupportedVMsFieldSpecified;
            }
            set
            {
                this.maxSupportedVMsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int maxRunningVMs
        {
            get
            {
                return this.maxRunningVMsField;
            }
            set
            {
                this.maxRunningVMsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRunningVMsSpecified
        {
            get
            {
                return this.maxRunningVMsFieldSpecified;
            }
            set
            {
                this.maxRunningVMsFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int maxSupportedVcpus
        {
            get
            {
                return this.maxSupportedVcpusField;
            }
            set
            {
                this.maxSupportedVcpusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxSupportedVcpusSpecified
        {
            get
            {
                return this.maxSupportedVcpusFieldSpecified;
            }
            set
            {
                this.maxSupportedVcpusFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool datastorePrincipalSupported
        {
            get
            {
                return this.datastorePrincipalSupportedField;
            }
            set
            {
                this.datastorePrincipalSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool sanSupported
        {
            get
            {
                return this.sanSupportedField;
            }
            set
            {
                this.sanSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool nfsSupported
        {
            get
            {
                return this.nfsSupportedField;
            }
            set
            {
                this.nfsSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool iscsiSupported
        {
            get
            {
                return this.iscsiSupportedField;
            }
            set
            {
                this.iscsiSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool vlanTaggingSupported
        {
            get
            {
                return this.vlanTaggingSupportedField;
            }
            set
            {
                this.vlanTaggingSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool nicTeamingSupported
        {
            get
            {
                return this.nicTeamingSupportedField;
            }
            set
            {
                this.nicTeamingSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool highGuestMemSupported
        {
            get
            {
                return this.highGuestMemSupportedField;
            }
            set
            {
                this.highGuestMemSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool maintenanceModeSupported
        {
            get
            {
                return this.maintenanceModeSupportedField;
            }
            set
            {
                this.maintenanceModeSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool suspendedRelocateSupported
        {
            get
            {
                return this.suspendedRelocateSupportedField;
            }
            set
            {
                this.suspendedRelocateSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool restrictedSnapshotRelocateSupported
        {
            get
            {
                return this.restrictedSnapshotRelocateSupportedField;
            }
            set
            {
                this.restrictedSnapshotRelocateSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool perVmSwapFiles
        {
            get
            {
                return this.perVmSwapFilesField;
            }
            set
            {
                this.perVmSwapFilesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool localSwapDatastoreSupported
        {
            get
            {
                return this.localSwapDatastoreSupportedField;
            }
            set
            {
                this.localSwapDatastoreSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool unsharedSwapVMotionSupported
        {
            get
            {
                return this.unsharedSwapVMotionSupportedField;
            }
            set
            {
                this.unsharedSwapVMotionSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool backgroundSnapshotsSupported
        {
            get
            {
                return this.backgroundSnapshotsSupportedField;
            }
            set
            {
                this.backgroundSnapshotsSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool preAssignedPCIUnitNumbersSupported
        {
            get
            {
                return this.preAssignedPCIUnitNumbersSupportedField;
            }
            set
            {
                this.preAssignedPCIUnitNumbersSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool screenshotSupported
        {
            get
            {
                return this.screenshotSupportedField;
            }
            set
            {
                this.screenshotSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool scaledScreenshotSupported
        {
            get
            {
                return this.scaledScreenshotSupportedField;
            }
            set
            {
                this.scaledScreenshotSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool storageVMotionSupported
        {
            get
            {
                return this.storageVMotionSupportedField;
            }
            set
            {
                this.storageVMotionSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageVMotionSupportedSpecified
        {
            get
            {
                return this.storageVMotionSupportedFieldSpecified;
            }
            set
            {
                this.storageVMotionSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool vmotionWithStorageVMotionSupported
        {
            get
            {
                return this.vmotionWithStorageVMotionSupportedField;
            }
            set
            {
                this.vmotionWithStorageVMotionSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmotionWithStorageVMotionSupportedSpecified
        {
            get
            {
                return this.vmotionWithStorageVMotionSupportedFieldSpecified;
            }
            set
            {
                this.vmotionWithStorageVMotionSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool recordReplaySupported
        {
            get
            {
                return this.recordReplaySupportedField;
            }
            set
            {
                this.recordReplaySupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordReplaySupportedSpecified
        {
            get
            {
                return this.recordReplaySupportedFieldSpecified;
            }
            set
            {
                this.recordReplaySupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool ftSupported
        {
            get
            {
                return this.ftSupportedField;
            }
            set
            {
                this.ftSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ftSupportedSpecified
        {
            get
            {
                return this.ftSupportedFieldSpecified;
            }
            set
            {
                this.ftSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string replayUnsupportedReason
        {
            get
            {
                return this.replayUnsupportedReasonField;
            }
            set
            {
                this.replayUnsupportedReasonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("replayCompatibilityIssues", Order=32)]
        public string[] replayCompatibilityIssues
        {
            get
            {
                return this.replayCompatibilityIssuesField;
            }
            set
            {
                this.replayCompatibilityIssuesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ftCompatibilityIssues", Order=33)]
        public string[] ftCompatibilityIssues
        {
            get
            {
                return this.ftCompatibilityIssuesField;
            }
            set
            {
                this.ftCompatibilityIssuesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public bool loginBySSLThumbprintSupported
        {
            get
            {
                return this.loginBySSLThumbprintSupportedField;
            }
            set
            {
                this.loginBySSLThumbprintSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loginBySSLThumbprintSupportedSpecified
        {
            get
            {
                return this.loginBySSLThumbprintSupportedFieldSpecified;
            }
            set
            {
                this.loginBySSLThumbprintSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public bool cloneFromSnapshotSupported
        {
            get
            {
                return this.cloneFromSnapshotSupportedField;
            }
            set
            {
                this.cloneFromSnapshotSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cloneFromSnapshotSupportedSpecified
        {
            get
            {
                return this.cloneFromSnapshotSupportedFieldSpecified;
            }
            set
            {
                this.cloneFromSnapshotSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public bool deltaDiskBackingsSupported
        {
            get
            {
                return this.deltaDiskBackingsSupportedField;
            }
            set
            {
                this.deltaDiskBackingsSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deltaDiskBackingsSupportedSpecified
        {
            get
            {
                return this.deltaDiskBackingsSupportedFieldSpecified;
            }
            set
            {
                this.deltaDiskBackingsSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public bool perVMNetworkTrafficShapingSupported
        {
            get
            {
                return this.perVMNetworkTrafficShapingSupportedField;
            }
            set
            {
                this.perVMNetworkTrafficShapingSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perVMNetworkTrafficShapingSupportedSpecified
        {
            get
            {
                return this.perVMNetworkTrafficShapingSupportedFieldSpecified;
            }
            set
            {
                this.perVMNetworkTrafficShapingSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public bool tpmSupported
        {
            get
            {
                return this.tpmSupportedField;
            }
            set
            {
                this.tpmSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpmSupportedSpecified
        {
            get
            {
                return this.tpmSupportedFieldSpecified;
            }
            set
            {
                this.tpmSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("supportedCpuFeature", Order=39)]
        public HostCpuIdInfo[] supportedCpuFeature
        {
            get
            {
                return this.supportedCpuFeatureField;
            }
            set
            {
                this.supportedCpuFeatureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public bool virtualExecUsageSupported
        {
            get
            {
                return this.virtualExecUsageSupportedField;
            }
            set
            {
                this.virtualExecUsageSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool virtualExecUsageSupportedSpecified
        {
            get
            {
                return this.virtualExecUsageSupportedFieldSpecified;
            }
            set
            {
                this.virtualExecUsageSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public bool storageIORMSupported
        {
            get
            {
                return this.storageIORMSupportedField;
            }
            set
            {
                this.storageIORMSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool storageIORMSupportedSpecified
        {
            get
            {
                return this.storageIORMSupportedFieldSpecified;
            }
            set
            {
                this.storageIORMSupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public bool vmDirectPathGen2Supported
        {
            get
            {
                return this.vmDirectPathGen2SupportedField;
            }
            set
            {
                this.vmDirectPathGen2SupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vmDirectPathGen2SupportedSpecified
        {
            get
            {
                return this.vmDirectPathGen2SupportedFieldSpecified;
            }
            set
            {
                this.vmDirectPathGen2SupportedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("vmDirectPathGen2UnsupportedReason", Order=43)]
        public string[] vmDirectPathGen2UnsupportedReason
        {
            get
            {
                return this.vmDirectPathGen2UnsupportedReasonField;
            }
            set
            {
                this.vmDirectPathGen2UnsupportedReasonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string vmDirectPathGen2UnsupportedReasonExtended
        {
            get
            {
                return this.vmDirectPathGen2UnsupportedReasonExtendedField;
            }
            set
            {
                this.vmDirectPathGen2UnsupportedReasonExtendedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public bool vStorageCapable
        {
            get
            {
                return this.vStorageCapableField;
            }
            set
            {
                this.vStorageCapableField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vStorageCapableSpecified
        {
            get
            {
                return this.vStorageCapableFieldSpecified;
            }
            set
            {
                this.vStorageCapableFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// The HostBootDeviceInfo data object type defines information about boot devices of a host.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HostBootDeviceInfo : DynamicData
    {
        private HostBootDevice[] bootDevicesField;

        private string currentBootDeviceKeyField;

        [System.Xml.Serialization.XmlElementAttribute("bootDevices", Order=0)]
        public HostBootDevice[] bootDevices
        {
            get
            {
                return this.bootDevicesField;
            }
            set
            {
                this.bootDevicesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string currentBootDeviceKey
        {
            get
            {
                return this.currentBootDeviceKeyField;
            }
            set
            {
                this.currentBootDeviceKeyField = value;
            }
        }
    }

    /// <summary>
    /// Events are matched using the event filter specification.
    /// Filtering criteria are based on attributes of the event and
    /// on the container hierarchy of the object for which the event was recorded.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventFilterSpec : DynamicData
    {

        private EventFilterSpecByEntity entityField;

        private EventFilterSpecByTime timeField;

        private EventFilterSpecByUsername userNameField;

        private int eventChainIdField;

        private bool eventChainIdFieldSpecified;

        private ManagedObjectReference alarmField;

        private ManagedObjectReference scheduledTaskField;

        private bool disableFullMessageField;

        private bool disableFullMessageFieldSpecified;

        private string[] categoryField;

        private string[] typeField;

        private string[] tagField;

        private string[] eventTypeIdField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EventFilterSpecByEntity entity
        {
            get
            {
                return this.entityField;
            }
            set
            {
                this.entityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EventFilterSpecByTime time
        {
            get
            {
                return this.timeField;
            }
            set
            {
                this.timeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public EventFilterSpecByUsername userName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int eventChainId
        {
            get
            {
                return this.eventChainIdField;
            }
            set
            {
                this.eventChainIdField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventChainIdSpecified
        {
            get
            {
                return this.eventChainIdFieldSpecified;
            }
            set
            {
                this.eventChainIdFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ManagedObjectReference alarm
        {
            get
            {
                return this.alarmField;
            }
            set
            {
                this.alarmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public ManagedObjectReference scheduledTask
        {
            get
            {
                return this.scheduledTaskField;
            }
            set
            {
                this.scheduledTaskField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool disableFullMessage
        {
            get
            {
                return this.disableFullMessageField;
            }
            set
            {
                this.disableFullMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableFullMessageSpecified
        {
            get
            {
                return this.disableFullMessageFieldSpecified;
            }
            set
            {
                this.disableFullMessageFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("category", Order=7)]
        public string[] category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("type", Order=8)]
        public string[] type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("tag", Order=9)]
        public string[] tag
        {
            get
            {
                return this.tagField;
            }
            set
            {
                this.tagField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("eventTypeId", Order=10)]
        public string[] eventTypeId
        {
            get
            {
                return this.eventTypeIdField;
            }
            set
            {
                this.eventTypeIdField = value;
            }
        }
    }

    /// <summary>
    /// This data object type is for event filters that filter events
    /// based on the container hierarchy or location within the hierarchy of the
    /// managed entity for which they were logged.
    /// This filter specification contains the entity of interest, and a
    /// recursion option to determine which related entities
    /// to include in the filter criteria.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventFilterSpecByEntity : DynamicData
    {
        private ManagedObjectReference entityField;

        private EventFilterSpecRecursionOption recursionField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference entity
        {
            get
            {
                return this.entityField;
            }
            set
            {
                this.entityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EventFilterSpecRecursionOption recursion
        {
            get
            {
                return this.recursionField;
            }
            set
            {
                this.recursionField = value;
            }
        }
    }

    /// <summary>
    /// This data object type is for event filters matching events
    /// which fall within a specified timeframe.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventFilterSpecByTime : DynamicData
    {
        private System.DateTime beginTimeField;

        private bool beginTimeFieldSpecified;

        private System.DateTime endTimeField;

        private bool endTimeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime beginTime
        {
            get
            {
                return this.beginTimeField;
            }
            set
            {
                this.beginTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beginTimeSpecified
        {
            get
            {
                return this.beginTimeFieldSpecified;
            }
            set
            {
                this.beginTimeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime endTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified
        {
            get
            {
                return this.endTimeFieldSpecified;
            }
            set
            {
                this.endTimeFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// This data object type is for event filters matching events
    /// initiated by a specified user.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventFilterSpecByUsername : DynamicData
    {

        private bool systemUserField;

        private string[] userListField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool systemUser
        {
            get
            {
                return this.systemUserField;
            }
            set
            {
                this.systemUserField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("userList", Order=1)]
        public string[] userList
        {
            get
            {
                return this.userListField;
            }
            set
            {
                this.userListField = value;
            }
        }
    }

    /// <summary>
    /// This data object type describes the events
    /// available on a system.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EventDescription : DynamicData
    {
        private ElementDescription[] categoryField;

        private EventDescriptionEventDetail[] eventInfoField;

        private EnumDescription[] enumeratedTypesField;

        [System.Xml.Serialization.XmlElementAttribute("category", Order=0)]
        public ElementDescription[] category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("eventInfo", Order=1)]
        public EventDescriptionEventDetail[] eventInfo
        {
            get
            {
                return this.eventInfoField;
            }
            set
            {
                this.eventInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("enumeratedTypes", Order=2)]
        public EnumDescription[] enumeratedTypes
        {
            get
            {
                return this.enumeratedTypesField;
            }
            set
            {
                this.enumeratedTypesField = value;
            }
        }
    }

    /// <summary>
    /// The DistributedVirtualSwitchPortCriteria data object
    /// represents a set of criteria for matching a port in a distributed virtual switch. <code>null</code>
    /// or unset values indicate no criteria.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DistributedVirtualSwitchPortCriteria : DynamicData
    {

        private bool connectedField;

        private bool connectedFieldSpecified;

        private bool activeField;

        private bool activeFieldSpecified;

        private bool uplinkPortField;

        private bool uplinkPortFieldSpecified;

        private ManagedObjectReference scopeField;

        private string[] portgroupKeyField;

        private bool insideField;

        private bool insideFieldSpecified;

        private string[] portKeyField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool connected
        {
            get
            {
                return this.connectedField;
            }
            set
            {
                this.connectedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectedSpecified
        {
            get
            {
                return this.connectedFieldSpecified;
            }
            set
            {
                this.connectedFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified
        {
            get
            {
                return this.activeFieldSpecified;
            }
            set
            {
                this.activeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool uplinkPort
        {
            get
            {
                return this.uplinkPortField;
            }
            set
            {
                this.uplinkPortField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uplinkPortSpecified
        {
            get
            {
                return this.uplinkPortFieldSpecified;
            }
            set
            {
                this.uplinkPortFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ManagedObjectReference scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("portgroupKey", Order=4)]
        public string[] portgroupKey
        {
            get
            {
                return this.portgroupKeyField;
            }
            set
            {
                this.portgroupKeyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool inside
        {
            get
            {
                return this.insideField;
            }
            set
            {
                this.insideField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insideSpecified
        {
            get
            {
                return this.insideFieldSpecified;
            }
            set
            {
                this.insideFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("portKey", Order=6)]
        public string[] portKey
        {
            get
            {
                return this.portKeyField;
            }
            set
            {
                this.portKeyField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DistributedVirtualSwitchManagerDvsProductSpec : DynamicData
    {
        private DistributedVirtualSwitchProductSpec newSwitchProductSpecField;

        private ManagedObjectReference distributedVirtualSwitchField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DistributedVirtualSwitchProductSpec newSwitchProductSpec
        {
            get
            {
                return this.newSwitchProductSpecField;
            }
            set
            {
                this.newSwitchProductSpecField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ManagedObjectReference distributedVirtualSwitch
        {
            get
            {
                return this.distributedVirtualSwitchField;
            }
            set
            {
                this.distributedVirtualSwitchField = value;
            }
        }
    }
}
