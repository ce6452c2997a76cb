namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Settings read from a host when the inventory is queried.
    /// </summary>
    public class HostSettings
    {
        public string[] NtpServers { get; set; }
    }
}
