namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum PerfStatsType {
        
        absolute,
        
        delta,
        
        rate,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum PerfSummaryType {
        
        average,
        
        maximum,
        
        minimum,
        
        latest,
        
        summation,
        
        none,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum PropertyChangeOp {
        
        add,
        
        remove,
        
        assign,
        
        indirectRemove,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum SharesLevel {
        
        low,
        
        normal,
        
        high,
        
        custom,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum StateAlarmOperator {
        
        isEqual,
        
        isUnequal,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum TaskFilterSpecRecursionOption {
        
        self,
        
        children,
        
        all,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum TaskFilterSpecTimeOption {
        
        queuedTime,
        
        startedTime,
        
        completedTime,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum TaskInfoState {
        
        queued,
        
        running,
        
        success,
        
        error,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualAppVAppState {
        
        started,
        
        stopped,
        
        starting,
        
        stopping,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualDeviceConfigSpecFileOperation {
        
        create,
        
        destroy,
        
        replace,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualDeviceConfigSpecOperation {
        
        add,
        
        remove,
        
        edit,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineConnectionState {
        
        connected,
        
        disconnected,
        
        orphaned,
        
        inaccessible,
        
        invalid,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineFaultToleranceState {
        
        notConfigured,
        
        disabled,
        
        enabled,
        
        needSecondary,
        
        starting,
        
        running,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineMovePriority {
        
        lowPriority,
        
        highPriority,
        
        defaultPriority,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachinePowerState {
        
        poweredOff,
        
        poweredOn,
        
        suspended,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineRecordReplayState {
        
        recording,
        
        replaying,
        
        inactive,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineRelocateTransformation {
        
        flat,
        
        sparse,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualMachineToolsStatus {
        
        toolsNotInstalled,
        
        toolsNotRunning,
        
        toolsOld,
        
        toolsOk,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum VirtualSCSISharing {
        
        noSharing,
        
        virtualSharing,
        
        physicalSharing,
    }
}
namespace spbmApi {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vim25")]
    public enum WeekOfMonth {
        
        first,
        
        second,
        
        third,
        
        fourth,
        
        last,
    }
}
