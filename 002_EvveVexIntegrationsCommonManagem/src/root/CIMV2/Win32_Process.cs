namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    [ManagementType(Namespace = "root\\CIMV2", Class = "Win32_Process")]
    public class Win32_Process : ManagementEntity
    {
        /// <summary>
        /// ExecutablePath can be null for processes the caller cannot inspect.
        /// </summary>
        public string ExecutablePath => (string)DataItem["ExecutablePath"];

        public string Name => (string)DataItem["Name"];
    }
}
