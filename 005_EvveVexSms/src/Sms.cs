namespace EvveVex.Sms {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmRestartedOnAlternateHostEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsVmPoweredOnEvent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmPoweredOnEvent : VmEvent {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmRestartedOnAlternateHostEvent : VmPoweredOnEvent {
        
        private HostEventArgument sourceHostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostEventArgument sourceHost {
            get {
                return this.sourceHostField;
            }
            set {
                this.sourceHostField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmShutdownOnIsolationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VmPowerOffOnIsolationEvent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmPoweredOffEvent : VmEvent {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmShutdownOnIsolationEvent : VmPoweredOffEvent {
        
        private HostEventArgument isolatedHostField;
        
        private string shutdownResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostEventArgument isolatedHost {
            get {
                return this.isolatedHostField;
            }
            set {
                this.isolatedHostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shutdownResult {
            get {
                return this.shutdownResultField;
            }
            set {
                this.shutdownResultField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class VmPowerOffOnIsolationEvent : VmPoweredOffEvent {
        
        private HostEventArgument isolatedHostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public HostEventArgument isolatedHost {
            get {
                return this.isolatedHostField;
            }
            set {
                this.isolatedHostField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileReferenceHostChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileDissociatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileAssociatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProfileCreatedEvent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ProfileEvent : Event {
        
        private ProfileEventArgument profileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ProfileEventArgument profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class ProfileReferenceHostChangedEvent : ProfileEvent {
        
        private ManagedObjectReference referenceHostField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ManagedObjectReference referenceHost {
            get {
                return this.referenceHostField;
            }
            set {
                this.referenceHostField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IScsiBootFailureEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VimAccountPasswordChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteTSMEnabledEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalTSMEnabledEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AdminPasswordNotChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoDatastoresConfiguredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostEnableAdminFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostAdminEnableEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostAdminDisableEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostWwnChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostWwnConflictEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GhostDvsProxySwitchRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GhostDvsProxySwitchDetectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostVnicConnectedToCustomizedDVPortEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostProfileAppliedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConfigAppliedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostComplianceCheckedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCompliantEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNonCompliantEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostUserWorldSwapNotEnabledEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostIpInconsistentEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostIpToShortNameFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostShortNameToIpFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostGetShortNameFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsResourceConfigureSyncedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsResourceConfigureFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreDiscoveredEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DuplicateIpDetectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreRenamedOnHostEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastoreRemovedOnHostEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMFSDatastoreExpandedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMFSDatastoreExtendedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LocalDatastoreCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NASDatastoreCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VMFSDatastoreCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DatastorePrincipalConfigured))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserUnassignedFromGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserAssignedToGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountUpdatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserPasswordChanged))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountCreatedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdatedAgentBeingRestartedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitStandbyModeFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsExitStandbyModeFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitedStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsExitedStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitingStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsExitingStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnteredStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsEnteredStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnteringStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DrsEnteringStandbyModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostIpChangedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostAddFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostAddedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VcAgentUninstallFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VcAgentUpgradeFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VcAgentUninstalledEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VcAgentUpgradedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasOkEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasDisablingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasEnablingEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasDisabledEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasEnabledEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimedOutHostOperationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CanceledHostOperationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExitMaintenanceModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnteredMaintenanceModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnteringMaintenanceModeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostUpgradeFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedTimeoutEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedNotFoundEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostShutdownEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedNoAccessEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedAccountFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedBadCcagentEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedCcagentUpgradeEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostRemovedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedNetworkErrorEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedNoLicenseEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedAlreadyManagedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedBadVersionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedBadUsernameEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostCnxFailedNoConnectionEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostReconnectionFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectionLostEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostSyncFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDisconnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostConnectedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostDasEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostMissingNetworksEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNoHAEnabledPortGroupsEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostExtraNetworksEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNoAvailableNetworksEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNoRedundantManagementNetworkEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostShortNameInconsistentEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostIsolationIpPingFailedEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostNotInClusterEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HostPrimaryAgentNotShortNameEvent))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostEvent : Event {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostEnableAdminFailedEvent : HostEvent {
        
        private Permission[] permissionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("permissions", Order=0)]
        public Permission[] permissions {
            get {
                return this.permissionsField;
            }
            set {
                this.permissionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostWwnChangedEvent : HostEvent {
        
        private long[] oldNodeWwnsField;
        
        private long[] oldPortWwnsField;
        
        private long[] newNodeWwnsField;
        
        private long[] newPortWwnsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("oldNodeWwns", Order=0)]
        public long[] oldNodeWwns {
            get {
                return this.oldNodeWwnsField;
            }
            set {
                this.oldNodeWwnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("oldPortWwns", Order=1)]
        public long[] oldPortWwns {
            get {
                return this.oldPortWwnsField;
            }
            set {
                this.oldPortWwnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("newNodeWwns", Order=2)]
        public long[] newNodeWwns {
            get {
                return this.newNodeWwnsField;
            }
            set {
                this.newNodeWwnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("newPortWwns", Order=3)]
        public long[] newPortWwns {
            get {
                return this.newPortWwnsField;
            }
            set {
                this.newPortWwnsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostWwnConflictEvent : HostEvent {
        
        private VmEventArgument[] conflictedVmsField;
        
        private HostEventArgument[] conflictedHostsField;
        
        private long wwnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("conflictedVms", Order=0)]
        public VmEventArgument[] conflictedVms {
            get {
                return this.conflictedVmsField;
            }
            set {
                this.conflictedVmsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("conflictedHosts", Order=1)]
        public HostEventArgument[] conflictedHosts {
            get {
                return this.conflictedHostsField;
            }
            set {
                this.conflictedHostsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long wwn {
            get {
                return this.wwnField;
            }
            set {
                this.wwnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class GhostDvsProxySwitchRemovedEvent : HostEvent {
        
        private string[] switchUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("switchUuid", Order=0)]
        public string[] switchUuid {
            get {
                return this.switchUuidField;
            }
            set {
                this.switchUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class GhostDvsProxySwitchDetectedEvent : HostEvent {
        
        private string[] switchUuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("switchUuid", Order=0)]
        public string[] switchUuid {
            get {
                return this.switchUuidField;
            }
            set {
                this.switchUuidField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostVnicConnectedToCustomizedDVPortEvent : HostEvent {
        
        private VnicPortArgument vnicField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VnicPortArgument vnic {
            get {
                return this.vnicField;
            }
            set {
                this.vnicField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostProfileAppliedEvent : HostEvent {
        
        private ProfileEventArgument profileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ProfileEventArgument profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostComplianceCheckedEvent : HostEvent {
        
        private ProfileEventArgument profileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ProfileEventArgument profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class HostIpInconsistentEvent : HostEvent {
        
        private string ipAddressField;
        
        private string ipAddress2Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                this.ipAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ipAddress2 {
            get {
                return this.ipAddress2Field;
            }
            set {
                this.ipAddress2Field = value;
            }
        }
    }
}
