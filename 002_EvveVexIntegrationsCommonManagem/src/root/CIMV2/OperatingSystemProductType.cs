/*
 * Operating system product type codes, numbered 1 to 3 from WorkStation.
 */
namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    public enum OperatingSystemProductType
    {
        WorkStation = 1,
        DomainController = 2,
        Server = 3
    }
}
