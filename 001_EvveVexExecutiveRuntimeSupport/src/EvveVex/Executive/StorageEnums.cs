namespace EvveVex.Executive
{
    /// <summary>
    /// How serious a reported issue is.
    /// </summary>
    public enum IssueSeverity
    {
        Error,
        Warning,
        Information
    }

    /// <summary>
    /// The multipath policy of a client host's paths to the servers.
    /// </summary>
    public enum PathPolicy
    {
        ALUAForVMware
    }

    /// <summary>
    /// The kind of machine a client host is.
    /// </summary>
    public enum ClientMachineType
    {
        Other
    }

    /// <summary>
    /// The kind of object whose performance counters are asked for.
    /// </summary>
    public enum PerformanceType
    {
        DiskPool
    }

    /// <summary>
    /// The layout of a virtual disk: on one server, or mirrored between two.
    /// </summary>
    public enum VirtualDiskType
    {
        Single,
        Mirrored
    }
}
