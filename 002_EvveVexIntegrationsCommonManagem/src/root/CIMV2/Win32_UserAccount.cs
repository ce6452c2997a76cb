namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// The class name is given explicitly; only Name is read.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2", Class = "Win32_UserAccount")]
    public class Win32_UserAccount : ManagementEntity
    {
        public string Name => (string)DataItem["Name"];
    }
}
