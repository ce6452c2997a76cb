namespace EvveVex.SmartDeployment.Templates.SSV.ServerSideAdd
{
    /// <summary>
    /// A new hyper-converged node that joins an existing server group through its server Server2, with its cache and a virtual disk (ServerSideAddTemplate.layout).
    /// </summary>
    public class ServerSideAddTemplate : SsvTemplate<Configuration>
    {
        public override string[] Meta => new[] { "Hyper-converged node added to a server group" };

        protected override bool JoinsExistingGroup => true;
    }

    public class Configuration : BaseOs.Configuration
    {
    }
}
