namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Well-known virtual machine parameters.
    /// </summary>
    public class WellKnownVirtualMachineParameters
    {
        /// <summary>
        /// The hostname of the virtual machine
        /// </summary>
        public const string HostName = "HostName";

        /// <summary>
        /// The non-qualified physical host name on which a virtual machine is running.
        /// </summary>
        public const string PhysicalHostName = "PhysicalHostName";

        /// <summary>
        /// The fully qualified physical host name on which a virtual machine is running.
        /// </summary>
        public const string PhysicalHostNameFullyQualified = "PhysicalHostNameFullyQualified";

        /// <summary>
        /// The ID of the virtual machine.
        /// </summary>
        public const string VirtualMachineId = "VirtualMachineId";

        /// <summary>
        /// The name of the virtual machine.
        /// </summary>
        public const string VirtualMachineName = "VirtualMachineName";
    }
}
