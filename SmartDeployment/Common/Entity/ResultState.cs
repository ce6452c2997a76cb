namespace EvveVex.SmartDeployment.Common.Entity
{
    /// <summary>
    /// Outcome of an action. The aliases are the other spellings callers use for the same value.
    /// </summary>
    public enum ResultState
    {
        /// <summary>
        /// The action has not run.
        /// </summary>
        None = 0,

        Success = 1,

        Failed = 2,

        Succeeded = Success,

        Passed = Success
    }
}
