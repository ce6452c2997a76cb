namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Guest OS of the storage VMs.
    /// </summary>
    public enum VmGuestId
    {
        WindowsServer2016,
        WindowsServer2019,
        WindowsServer2022,
        WindowsServer2025
    }

    /// <summary>
    /// Virtual hardware version of the storage VMs.
    /// </summary>
    public enum VmHardwareVersion
    {
        Vmx17,
        Vmx18,
        Vmx19,
        Vmx20,
        Vmx21
    }

    /// <summary>
    /// State of one deployment step.
    /// </summary>
    public enum StepStatus
    {
        Pending,
        Running,
        Passed,
        Failed
    }
}
