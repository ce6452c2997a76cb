using System;
using System.Management;

namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Type of VHD.
    /// </summary>
    public enum VirtualHardDiskType
    {
        /// <summary>
        /// The numbering starts at 2, so a default of 0 is not a member.
        /// </summary>
        Fixed = 2,
        Dynamic = 3,
        Differencing = 4
    }
}
