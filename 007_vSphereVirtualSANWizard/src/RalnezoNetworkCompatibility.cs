/*
 * Plain data holders that pair port names with adapter names, plus a count of ports per group.
 */
namespace vSphereVirtualSANWizard
{
    public class PortCompatibilityData
    {
        public string PortName { get; set; }
        public string AdapterName { get; set; }
    }
    public class NetworkCompatibilityData
    {
        public int PortsPerGroup { get; set; }
        public PortCompatibilityData[] Ports { get; set; }
    }
}
