namespace EvveVex.SmartDeployment.Templates.SSV.HAPairAdd
{
    /// <summary>
    /// A new storage server that joins an existing server group through its server Server2 (HAPairAddTemplate.layout).
    /// </summary>
    public class HAPairAddTemplate : SsvTemplate<HAPairAddConfiguration>
    {
        public override string[] Meta => new[] { "Storage server added to a server group" };

        protected override bool JoinsExistingGroup => true;
    }

    public class HAPairAddConfiguration : BaseOs.Configuration
    {
    }
}
