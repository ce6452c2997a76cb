/*
 * Physical NIC entity with its switch name; link state and driver are left out of XML
 * serialization.
 */
using System.Xml.Serialization;

namespace vSphereVirtualSANWizard
{
    public class PhysicalNic : NetworkEntity
    {
        public PhysicalNic()
        {
        }

        public string Switch { get; set; }

        [XmlIgnore]
        public bool IsLinkDown { get; set; }

        [XmlIgnore]
        public string Driver { get; set; }
    }
}
