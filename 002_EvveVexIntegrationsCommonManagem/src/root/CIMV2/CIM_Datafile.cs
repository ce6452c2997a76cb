using System.Management;

namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
  /// <summary>
  /// Provides a number of useful, file-specific properties not supported in CIM_LogicalFile.
  /// </summary>
  [ManagementType ( Namespace = @"root\CIMV2", Class = "CIM_Datafile" )]
  public class CIM_Datafile : ManagementEntity
  {
    /// <summary>
    /// The fully-qualified path and filename of the file.
    /// </summary>
    public string Name { get { return (string)DataItem ["Name"]; } }
  }
}
