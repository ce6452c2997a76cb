namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// State of the client request.
    /// </summary>
    public enum ServerManagerRequestState
    {
        /// <summary>
        /// With no explicit values, InProgress is 0 and so is the default of an unset field.
        /// </summary>
        InProgress,
        Completed,
        Failed
    }
}
