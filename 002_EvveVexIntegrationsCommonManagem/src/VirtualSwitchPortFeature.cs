namespace EvveVex.Integrations.Common.Management
{
    /// <summary>
    /// Well-known <see cref="Msvm_EthernetSwitchPortFeatureSettingData"/> features.
    /// </summary>
    public class VirtualSwitchPortFeature
    {
        /// <summary>
        /// Bandwidth settings.
        /// </summary>
        public const string Bandwidth = "24AD3CE1-69BD-4978-B2AC-DAAD389D699C";

        /// <summary>
        /// ACL settings.
        /// </summary>
        public const string Acl = "998BEF4A-5D55-492A-9C43-8B2F5EAE9F2B";

        /// <summary>
        /// Offload settings.
        /// </summary>
        public const string Offload = "C885BFD1-ABB7-418F-8163-9F379C9F7166";

        /// <summary>
        /// Profile settings.
        /// </summary>
        public const string Profile = "9940CD46-8B06-43BB-B9D5-93D50381FD56";

        /// <summary>
        /// Security settings.
        /// </summary>
        public const string Security = "776E0BA7-94A1-41C8-8F28-951F524251B5";

        /// <summary>
        /// VLAN settings.
        /// </summary>
        public const string Vlan = "952C5004-4465-451C-8CB8-FA9AB382B773";
    }
}
