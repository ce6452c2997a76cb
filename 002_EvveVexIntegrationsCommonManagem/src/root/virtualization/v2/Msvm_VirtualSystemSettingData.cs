/*
 * Adds read-write Hyper-V virtual machine settings to the inherited setting data; every setter
 * writes straight into DataItem, converting enums and the startup delay into the forms WMI stores.
 */
using System;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.virtualization.v2
{
  [ManagementType (Namespace = "root\\virtualization\\v2", Class = "Msvm_VirtualSystemSettingData")]
  public class Msvm_VirtualSystemSettingData : CIM_VirtualSystemSettingData
  {
    public string VirtualSystemSubType { get { return (string)DataItem["VirtualSystemSubType"]; } set { DataItem["VirtualSystemSubType"] = value; } }
    public bool SecureBootEnabled { get { return (bool)DataItem["SecureBootEnabled"]; } set { DataItem["SecureBootEnabled"] = value; } }
    /// <summary>
    /// The enums travel as ushort, and a boxed value must be unboxed as ushort before it can become
    /// the enum.
    /// </summary>
    public AutomaticStartupAction AutomaticStartupAction { get { return (AutomaticStartupAction)(ushort)DataItem["AutomaticStartupAction"]; } set { DataItem["AutomaticStartupAction"] = (ushort)value; } }
    public AutomaticShutdownAction AutomaticShutdownAction { get { return (AutomaticShutdownAction)(ushort)DataItem["AutomaticShutdownAction"]; } set { DataItem["AutomaticShutdownAction"] = (ushort)value; } }
    /// <summary>
    /// Converts between TimeSpan and a DMTF interval string, so 30 seconds becomes
    /// 00000000000030.000000:000.
    /// </summary>
    public TimeSpan AutomaticStartupActionDelay { get { return ManagementDateTimeConverter.ToTimeSpan ((string)DataItem["AutomaticStartupActionDelay"]); } set { DataItem["AutomaticStartupActionDelay"] = ManagementDateTimeConverter.ToDmtfTimeInterval (value); } }
    public UserSnapshotType UserSnapshotType { get { return (UserSnapshotType)(ushort)DataItem["UserSnapshotType"]; } set { DataItem["UserSnapshotType"] = (ushort)value; } }
  }
}
