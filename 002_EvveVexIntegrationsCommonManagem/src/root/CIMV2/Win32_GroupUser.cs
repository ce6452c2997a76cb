using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
  /// <summary>
  /// Association "GrouptoUser" provides information about the users that belong to a group.
  /// </summary>
  [ManagementType(Namespace = @"root\CIMV2", Class = "Win32_GroupUser")]
  public class Win32_GroupUser : ManagementEntity
  {
    /// <summary>
    /// Name of the user.
    /// </summary>
    public string Name { get { return (string)new ManagementObject(((ManagementObject)DataItem).Scope, new ManagementPath((string)DataItem ["PartComponent"]), null) ["Name"]; } }
  }
}
