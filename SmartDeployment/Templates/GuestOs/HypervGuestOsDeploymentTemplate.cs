namespace EvveVex.SmartDeployment.Templates.GuestOs
{
    /// <summary>
    /// A new virtual SAN of one VM per chosen Hyper-V hypervisor.
    /// </summary>
    public class HypervGuestOsDeploymentConfiguration : HypervGuestOsConfiguration<HypervGuestOsDeploymentConfiguration>
    {
    }

    public class HypervGuestOsDeploymentTemplate : HypervGuestOsTemplate<HypervGuestOsDeploymentConfiguration>
    {
        public override string[] Meta => new[] { "Hyper-V Guest OS Deployment" };
    }
}
