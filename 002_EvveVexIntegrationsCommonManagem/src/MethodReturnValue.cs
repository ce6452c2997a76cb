using System.Management;

namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Returns various WMI method invocation return values.
    /// </summary>
    public static class MethodReturnValue
    {
        /// <summary>
        /// Name of the return value.
        /// </summary>
        public const string Name = "ReturnValue";

        /// <summary>
        /// Successfully completed. No out parameters.
        /// </summary>
        public const uint Complited = 0;

        /// <summary>
        /// Not found
        /// </summary>
        public const uint NotFound = 2;
        
        /// <summary>
        /// Method parameters checked - job started
        /// </summary>
        public const uint JobStarted = 0x1000;
    }
}
