/*
 * Wraps a root\WMI object whose embedded Attributes instance carries the node and port world-wide
 * names. The class exposes each name as raw bytes and as a dash-separated string from
 * WorldWideName.FormatName.
 */
using EvveVex.Integrations.Common.Core;
using System.Management;

namespace EvveVex.Integrations.Common.Management.root.WMI
{
    [ManagementType(Namespace = "root\\WMI")]
    public class MSFC_FibrePortHBAAttributes : ManagementEntity
    {
        private MSFC_HBAPortAttributesResults _attributes;

        public MSFC_FibrePortHBAAttributes() { }

        public MSFC_FibrePortHBAAttributes(ManagementBaseObject managementObject)
            : base(managementObject) { }

        public byte[] NodeWWN => Attributes.NodeWWN;
        public string NodeName => WorldWideName.FormatName(NodeWWN, "-");

        public byte[] PortWWN => Attributes.PortWWN;
        public string PortName => WorldWideName.FormatName(PortWWN, "-");

        /// <summary>
        /// The embedded object is wrapped on first read and cached, so both name pairs share a
        /// single wrapper.
        /// </summary>
        public MSFC_HBAPortAttributesResults Attributes => _attributes ?? (_attributes = new MSFC_HBAPortAttributesResults((ManagementBaseObject) DataItem["Attributes"]));
    }
}
