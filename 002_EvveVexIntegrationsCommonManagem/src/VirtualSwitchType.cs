namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Virtual switch type.
    /// </summary>
    public enum VirtualSwitchType
    {
        /// <summary>
        /// Private is 0, so an unset value reads as a private switch.
        /// </summary>
        Private = 0,
        Internal = 1,
        ExternalOnly = 2,
        External = 3
    }
}
