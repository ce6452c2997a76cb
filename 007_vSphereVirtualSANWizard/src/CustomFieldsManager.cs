namespace vSphereVirtualSANWizard
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Vim25Api;

    /// <summary>
    /// Keeps a datacenter's deployment configuration in vCenter, as the XML of its storable form in the datacenter's
    /// value of one custom field, so that a later run (adding a node) finds what was deployed.
    /// </summary>
    public class CustomFieldsManager : VimManager
    {
        public const string FieldName = "EvveVex.DeploymentConfiguration";

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(StorableConfiguration));

        public CustomFieldsManager(VimPortTypeClient vimService, VimSupportLib vimSupportLib, ManagedObjectReference datacenter, EvveVex.Sms.SmsPortTypeClient smsService)
            : base(vimService, vimSupportLib, smsService)
        {
            Datacenter = datacenter ?? throw new ArgumentNullException(nameof(datacenter));
        }

        public ManagedObjectReference Datacenter { get; }

        public bool ConfigurationExists()
        {
            return !string.IsNullOrEmpty(GetValue());
        }

        public DeploymentConfiguration LoadConfiguration()
        {
            string value = GetValue();
            if (string.IsNullOrEmpty(value))
            {
                throw new Exception(Properties.Resources.MSG_CUSTOM_FIELD_DEF_NOT_FOUND);
            }

            using (var reader = new StringReader(value))
            {
                return ConfigurationConverter.FromStorable((StorableConfiguration)Serializer.Deserialize(reader));
            }
        }

        /// <summary>
        /// Saves the configuration; the target hosts of the previous one (the nodes an added node joins) are kept
        /// beside the new ones. The field is defined on first use.
        /// </summary>
        public void SaveConfiguration(DeploymentConfiguration configuration, DeploymentConfiguration previousConfiguration)
        {
            var storable = ConfigurationConverter.ToStorable(configuration);
            if (previousConfiguration != null)
            {
                var previous = ConfigurationConverter.ToStorable(previousConfiguration);
                storable.Hosts = previous.Hosts.Where(p => storable.Hosts.All(h => h.HostId.Value != p.HostId.Value)).Concat(storable.Hosts).ToArray();
                storable.Datacenter = storable.Datacenter ?? previous.Datacenter;
            }

            var field = GetField() ?? VimService.AddCustomFieldDef(ServiceContent.customFieldsManager, FieldName, "Datacenter");
            using (var writer = new StringWriter())
            {
                Serializer.Serialize(writer, storable);
                VimService.SetField(ServiceContent.customFieldsManager, Datacenter, field.key, writer.ToString());
            }
        }

        private CustomFieldDef GetField()
        {
            var fields = (CustomFieldDef[])VimSupportLib.GetDynamicProperty(ServiceContent.customFieldsManager, "field");
            return fields?.FirstOrDefault(f => f.name == FieldName);
        }

        private string GetValue()
        {
            var field = GetField();
            if (field == null)
            {
                return null;
            }

            var values = (CustomFieldValue[])VimSupportLib.GetDynamicProperty(Datacenter, "customValue");
            return values?.OfType<CustomFieldStringValue>().FirstOrDefault(v => v.key == field.key)?.value;
        }
    }
}
