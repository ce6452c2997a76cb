namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Format of Virtual Hard Disk (VHD) files.
    /// </summary>
    public enum VirtualHardDiskFormat
    {
        /// <summary>
        /// VHD format.
        /// </summary>
        Vhd = 2,
        /// <summary>
        /// VHDX format.
        /// </summary>
        Vhdx = 3,
        /// <summary>
        /// Virtual data disk format.
        /// </summary>
        Vhdset = 4
    }
}
