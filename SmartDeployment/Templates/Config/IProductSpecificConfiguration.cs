namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// A configuration that depends on the product type being deployed.
    /// </summary>
    public interface IProductSpecificConfiguration
    {
        string ProductType { get; set; }
    }
}
