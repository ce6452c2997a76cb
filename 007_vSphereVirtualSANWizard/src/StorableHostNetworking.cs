/*
 * Holds a name paired with a HostNetworking object, as settable properties.
 */
using Vim25Api;

namespace vSphereVirtualSANWizard
{
    public class StorableHostNetworking
    {
        public string name { get; set; }
        public HostNetworking hostNetworking { get; set; }
    }
}
