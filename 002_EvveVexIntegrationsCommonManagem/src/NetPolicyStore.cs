namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Windows Firewall policy store type.
    /// </summary>
    public enum NetPolicyStore
    {
        /// <summary>
        /// Persistent policy store.
        /// </summary>
        Persistent = 0,
        /// <summary>
        /// Active policy store.
        /// </summary>
        Active = 1,
    }
}
