namespace EvveVex.SmartDeployment.Templates.SSV.ServerSide
{
    /// <summary>
    /// A new hyper-converged node, a server group of its own, with its cache and first virtual disk (ServerSideTemplate.layout).
    /// </summary>
    public class ServerSideTemplate : SsvTemplate<Configuration>
    {
        public override string[] Meta => new[] { "Hyper-converged node" };
    }

    public class Configuration : BaseOs.Configuration
    {
    }
}
