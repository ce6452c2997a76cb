/*
 * Reads a Win32_Group instance's name and SID as strings from DataItem.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
  [ManagementType(Namespace = @"root\CIMV2", Class = "Win32_Group")]
  public class Win32_Group : ManagementEntity
  {
    public string Name { get { return (string)DataItem ["Name"]; } }
    public string Sid { get { return (string)DataItem ["SID"]; } }
  }
}
