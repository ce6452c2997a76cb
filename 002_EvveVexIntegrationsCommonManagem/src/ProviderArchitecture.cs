using System.Management;

namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Represents the architecture setting of WMI provider upon which connection is performed.
    /// </summary>
    public enum ProviderArchitecture
    {
        /// <summary>
        /// Default. Provider architecture is dependent upon the host role.
        /// </summary>
        Default = 0,
        /// <summary>
        /// x86.
        /// </summary>
        x32 = 32,
        /// <summary>
        /// X64.
        /// </summary>
        x64 = 64
    }
}
