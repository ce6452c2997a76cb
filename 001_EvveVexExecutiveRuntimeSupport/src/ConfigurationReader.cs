/*
 * Opens the .exe configuration file of a given assembly, or of the entry assembly when none is
 * given, and reads string values from it. Plain appSettings entries and the applicationSettings
 * and userSettings section groups are looked up when the reader is built, then kept for every
 * later read. Each getter throws instead of returning null when a group, section or setting is
 * missing. When no section has the exact name asked for, the name is treated as a short type name
 * and resolved through the types of the configuration assembly.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Reflection;
using System.Collections.Generic;

namespace EvveVex.Executive.RuntimeSupport
{
    public class ConfigurationReader
    {
        Assembly mConfigurationAssembly;
        Configuration mConfiguration;
        ConfigurationSectionGroup mApplicationSettings;
        ConfigurationSectionGroup mUserSettings;

        public ConfigurationReader() : this(null) { }

        public ConfigurationReader(Assembly configurationAssembly)
        {
            // The assembly chosen here also supplies the types that GetFullSectionNames searches,
            // so it must be the one whose settings classes the sections are named after.
            mConfigurationAssembly = configurationAssembly != null ? configurationAssembly : Assembly.GetEntryAssembly();
            mConfiguration = ConfigurationManager.OpenExeConfiguration(mConfigurationAssembly.Location);
            // A group missing from the file leaves its field null, and the matching getter then
            // throws InvalidOperationException.
            mApplicationSettings = mConfiguration.GetSectionGroup("applicationSettings");
            mUserSettings = mConfiguration.GetSectionGroup("userSettings");
        }

        public string GetAppSetting(string key)
        {
            var k = mConfiguration.AppSettings.Settings[key];
            if (k == null)
                throw new ArgumentException("Could not find app setting " + key);

            return k.Value;
        }

        public string GetApplicationSetting(string sectionName, string settingName)
        {
            if (mApplicationSettings == null)
                throw new InvalidOperationException("Application Settings group does not exist");

            return GetSetting(mApplicationSettings, sectionName, settingName);
        }

        public string GetUserSetting(string sectionName, string settingName)
        {
            if (mUserSettings == null)
                throw new InvalidOperationException("User Settings group does not exist");

            return GetSetting(mUserSettings, sectionName, settingName);
        }

        private string GetSetting(ConfigurationSectionGroup sectionGroup, string sectionName, string settingName)
        {
            var section = (ClientSettingsSection)GetSection(sectionGroup, sectionName);
            if (section == null)
                throw new ArgumentException("Could not find section " + sectionName, nameof(sectionName));

            var setting = section.Settings.Get(settingName);
            if (setting == null)
                throw new ArgumentException("Could not find setting " + settingName, nameof(settingName));

            // Returns the inner text of the setting's serialized XML value, so the result is the
            // plain text with any XML markup stripped.
            return setting.Value.ValueXml.InnerText;
        }

        private ConfigurationSection GetSection(ConfigurationSectionGroup sectionGroup, string sectionName)
        {
            var section = sectionGroup.Sections[sectionName];
            if (section == null)
            {
                // A client settings section is usually keyed by the full type name of its settings
                // class. For example, a short name "Settings" matches only a type whose Name is
                // "Settings", and its FullName is then used as the key; two such types make the
                // name ambiguous and throw.
                var sectionNames = GetFullSectionNames(sectionName);
                if (sectionNames.IsNullOrEmpty())
                    throw new ArgumentException($"Section name {sectionName} not found", nameof(sectionName));
                else if (sectionNames.Length > 1)
                    throw new ArgumentException($"More than one sections found with name {sectionName}", nameof(sectionName));

                section = sectionGroup.Sections[sectionNames[0]];
            }

            return section;
        }

        /// <summary>
        /// Scans every type in the configuration assembly and compares only the simple Name, so
        /// types in different namespaces can produce several matches.
        /// </summary>
        private string[] GetFullSectionNames(string sectionName)
        {
            var sections = new List<string>();
            foreach (var type in mConfigurationAssembly.GetTypes())
                if (type.Name == sectionName)
                    sections.Add(type.FullName);

            return sections.ToArray();
        }
    }
}
