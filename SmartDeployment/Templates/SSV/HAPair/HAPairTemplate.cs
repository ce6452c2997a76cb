namespace EvveVex.SmartDeployment.Templates.SSV.HAPair
{
    /// <summary>
    /// Two new storage servers that form a high-availability pair (HAPairTemplate.layout).
    /// </summary>
    public class HAPairTemplate : SsvTemplate<Configuration>
    {
        public override string[] Meta => new[] { "High-availability pair" };
    }

    public class Configuration : BaseOs.Configuration
    {
    }
}
