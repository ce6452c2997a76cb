namespace EvveVex.Sms {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationSpec : DynamicData {
        
        private CustomizationOptions optionsField;
        
        private CustomizationIdentitySettings identityField;
        
        private CustomizationGlobalIPSettings globalIPSettingsField;
        
        private CustomizationAdapterMapping[] nicSettingMapField;
        
        private sbyte[] encryptionKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationOptions options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CustomizationIdentitySettings identity {
            get {
                return this.identityField;
            }
            set {
                this.identityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CustomizationGlobalIPSettings globalIPSettings {
            get {
                return this.globalIPSettingsField;
            }
            set {
                this.globalIPSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("nicSettingMap", Order=3)]
        public CustomizationAdapterMapping[] nicSettingMap {
            get {
                return this.nicSettingMapField;
            }
            set {
                this.nicSettingMapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("encryptionKey", Order=4)]
        public sbyte[] encryptionKey {
            get {
                return this.encryptionKeyField;
            }
            set {
                this.encryptionKeyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationLinuxOptions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationWinOptions))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationOptions : DynamicData {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationLinuxOptions : CustomizationOptions {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationWinOptions : CustomizationOptions {
        
        private bool changeSIDField;
        
        private bool deleteAccountsField;
        
        private CustomizationSysprepRebootOption rebootField;
        
        private bool rebootFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool changeSID {
            get {
                return this.changeSIDField;
            }
            set {
                this.changeSIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool deleteAccounts {
            get {
                return this.deleteAccountsField;
            }
            set {
                this.deleteAccountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CustomizationSysprepRebootOption reboot {
            get {
                return this.rebootField;
            }
            set {
                this.rebootField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rebootSpecified {
            get {
                return this.rebootFieldSpecified;
            }
            set {
                this.rebootFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationLinuxPrep))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSysprep))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationSysprepText))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationIdentitySettings : DynamicData {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationLinuxPrep : CustomizationIdentitySettings {
        
        private CustomizationName hostNameField;
        
        private string domainField;
        
        private string timeZoneField;
        
        private bool hwClockUTCField;
        
        private bool hwClockUTCFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CustomizationName hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string timeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool hwClockUTC {
            get {
                return this.hwClockUTCField;
            }
            set {
                this.hwClockUTCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hwClockUTCSpecified {
            get {
                return this.hwClockUTCFieldSpecified;
            }
            set {
                this.hwClockUTCFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationCustomName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationUnknownName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationVirtualMachineName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationPrefixName))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomizationFixedName))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationName : DynamicData {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationCustomName : CustomizationName {
        
        private string argumentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string argument {
            get {
                return this.argumentField;
            }
            set {
                this.argumentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationUnknownName : CustomizationName {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationVirtualMachineName : CustomizationName {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public class CustomizationPrefixName : CustomizationName {
        
        private string baseField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string @base {
            get {
                return this.baseField;
            }
            set {
                this.baseField = value;
            }
        }
    }
}
