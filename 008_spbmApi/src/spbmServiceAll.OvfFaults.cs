namespace spbmApi
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfCpuCompatibility : OvfImport {
        
        private string registerNameField;
        
        private int levelField;
        
        private string registerValueField;
        
        private string desiredRegisterValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string registerName {
            get {
                return this.registerNameField;
            }
            set {
                this.registerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string registerValue {
            get {
                return this.registerValueField;
            }
            set {
                this.registerValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string desiredRegisterValue {
            get {
                return this.desiredRegisterValueField;
            }
            set {
                this.desiredRegisterValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfDuplicatedPropertyIdExport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConnectedIso))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfExportFailed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfDuplicatedPropertyIdImport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfHardwareExport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfPropertyNetworkExport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDeviceIso))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfUnknownDeviceBacking))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfUnableToExportDisk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDeviceFloppy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfPropertyExport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfUnsupportedDeviceExport))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OvfExport : OvfFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfPropertyNetworkExport : OvfExport {
        
        private string networkField;
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfPropertyExport : OvfExport {
        
        private string typeField;
        
        private string valueField;
        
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
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDevice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfUnknownDeviceBacking))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfUnsupportedDeviceExport))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDeviceIso))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDeviceFloppy))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfUnableToExportDisk))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OvfHardwareExport : OvfExport {
        
        private VirtualDevice deviceField;
        
        private string vmPathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualDevice device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string vmPath {
            get {
                return this.vmPathField;
            }
            set {
                this.vmPathField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OvfUnsupportedDeviceExport : OvfHardwareExport {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfUnknownDeviceBacking : OvfHardwareExport {
        
        private VirtualDeviceBackingInfo backingField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualDeviceBackingInfo backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfUnableToExportDisk : OvfHardwareExport {
        
        private string diskNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string diskName {
            get {
                return this.diskNameField;
            }
            set {
                this.diskNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDeviceIso))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConnectedDeviceFloppy))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OvfConnectedDevice : OvfHardwareExport {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConnectedDeviceIso : OvfConnectedDevice {
        
        private string filenameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConnectedDeviceFloppy : OvfConnectedDevice {
        
        private string filenameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfExportFailed : OvfExport {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfDuplicatedPropertyIdImport : OvfExport {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfDuplicatedPropertyIdExport : OvfExport {
        
        private string fqidField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string fqid {
            get {
                return this.fqidField;
            }
            set {
                this.fqidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConnectedIso : OvfExport {
        
        private VirtualCdrom cdromField;
        
        private string filenameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VirtualCdrom cdrom {
            get {
                return this.cdromField;
            }
            set {
                this.cdromField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConsumerFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConsumerCommunicationError))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConsumerUndeclaredSection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConsumerInvalidSection))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OvfConsumerUndefinedPrefix))]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class OvfConsumerCallbackFault : OvfFault {
        
        private string extensionKeyField;
        
        private string extensionNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string extensionKey {
            get {
                return this.extensionKeyField;
            }
            set {
                this.extensionKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string extensionName {
            get {
                return this.extensionNameField;
            }
            set {
                this.extensionNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConsumerUndefinedPrefix : OvfConsumerCallbackFault {
        
        private string prefixField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConsumerUndeclaredSection : OvfConsumerCallbackFault {
        
        private string qualifiedSectionTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string qualifiedSectionType {
            get {
                return this.qualifiedSectionTypeField;
            }
            set {
                this.qualifiedSectionTypeField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConsumerInvalidSection : OvfConsumerCallbackFault {
        
        private int lineNumberField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConsumerFault : OvfConsumerCallbackFault {
        
        private string errorKeyField;
        
        private string messageField;
        
        private KeyValue[] paramsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string errorKey {
            get {
                return this.errorKeyField;
            }
            set {
                this.errorKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("params", Order=2)]
        public KeyValue[] @params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OvfConsumerCommunicationError : OvfConsumerCallbackFault {
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OutOfBounds : VimFault {
        
        private string argumentNameField;
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NotSupportedHostForChecksum : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NotFound : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoSubjectName : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoDiskFound : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoConnectedDatastore : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoCompatibleHostWithAccessToDevice))]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoCompatibleHost : VimFault {
        
        private ManagedObjectReference[] hostField;
        
        private LocalizedMethodFault[] errorField;
        
        [System.Xml.Serialization.XmlElementAttribute("host", Order=0)]
        public ManagedObjectReference[] host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoCompatibleHostWithAccessToDevice : NoCompatibleHost {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoCompatibleDatastore : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NoClientCertificate : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NetworkDisruptedAndConfigRolledBack : VimFault {
        
        private string hostField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NamespaceWriteProtected : VimFault {
        
        private string nameField;
        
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NamespaceLimitReached : VimFault {
        
        private int limitField;
        
        private bool limitFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NamespaceFull : VimFault {
        
        private string nameField;
        
        private long currentMaxSizeField;
        
        private long requiredSizeField;
        
        private bool requiredSizeFieldSpecified;
        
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
        public long currentMaxSize {
            get {
                return this.currentMaxSizeField;
            }
            set {
                this.currentMaxSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long requiredSize {
            get {
                return this.requiredSizeField;
            }
            set {
                this.requiredSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredSizeSpecified {
            get {
                return this.requiredSizeFieldSpecified;
            }
            set {
                this.requiredSizeFieldSpecified = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MissingBmcSupport : VimFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MismatchedBundle : VimFault {
        
        private string bundleUuidField;
        
        private string hostUuidField;
        
        private int bundleBuildNumberField;
        
        private int hostBuildNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string bundleUuid {
            get {
                return this.bundleUuidField;
            }
            set {
                this.bundleUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string hostUuid {
            get {
                return this.hostUuidField;
            }
            set {
                this.hostUuidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bundleBuildNumber {
            get {
                return this.bundleBuildNumberField;
            }
            set {
                this.bundleBuildNumberField = value;
            }
        }
        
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
}
