namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    /// <summary>
    /// Startup settings for a process created through WMI. The setters write straight into the
    /// wrapped instance.
    /// </summary>
    [ManagementType(Namespace = "root\\CIMV2")]
    internal class Win32_ProcessStartup : ManagementEntity
    {
        public ErrorMode ErrorMode
        {
            get
            {
                // The casts match the WMI types: ErrorMode and ShowWindow are uint16,
                // PriorityClass is uint32. Any other type throws InvalidCastException.
                return (ErrorMode)(ushort)DataItem["ErrorMode"];
            }
            set
            {
                DataItem["ErrorMode"] = (ushort)value;
            }
        }

        public PriorityClass PriorityClass
        {
            get
            {
                return (PriorityClass)(uint)DataItem["PriorityClass"];
            }
            set
            {
                DataItem["PriorityClass"] = (uint)value;
            }
        }

        public ShowWindow ShowWindow
        {
            get
            {
                return (ShowWindow)(ushort)DataItem["ShowWindow"];
            }
            set
            {
                DataItem["ShowWindow"] = (ushort)value;
            }
        }
    }
}
