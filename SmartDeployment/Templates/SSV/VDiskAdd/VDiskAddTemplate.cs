namespace EvveVex.SmartDeployment.Templates.SSV.VDiskAdd
{
    /// <summary>
    /// A virtual disk added to a server group: on server Server1, or on this machine when none is set, reached as RalnezoAdmin when a password is set, else as the caller (VDiskAddTemplate.layout).
    /// </summary>
    public class VDiskAddTemplate : SsvTemplate<Configuration>
    {
        public override string[] Meta => new[] { "Virtual disk" };
    }

    public class Configuration : BaseOs.Configuration
    {
    }
}
