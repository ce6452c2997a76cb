/*
 * Reads two storage policy values from DataItem as raw numbers, unboxed at their exact ushort and
 * uint widths.
 */
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.Microsoft.Windows.Storage
{
  [ManagementType ( Namespace = @"root\Microsoft\Windows\Storage" )]
  public class MSFT_StorageSetting : ManagementEntity
  {
    public ushort NewDiskPolicy { get { return (ushort)DataItem["NewDiskPolicy"]; } }
    public uint ScrubPolicy { get { return (uint)DataItem["ScrubPolicy"]; } }
  }
}
