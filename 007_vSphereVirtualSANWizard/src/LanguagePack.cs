/*
 * Lists the guest languages offered for the storage VMs. Each entry pairs a culture tag with a
 * display description and the name of the local administrator account for that language.
 */
using System.Collections.Generic;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// A guest language the storage VMs can be installed with, and the name of its built-in
    /// administrator account.
    /// </summary>
    public class LanguagePack
    {
        /// <summary>
        /// Seven packs; only French, Spanish and Portuguese (Brazil) use a localized administrator
        /// name, and the other four keep Administrator. The en-US entry comes first.
        /// </summary>
        public static List<LanguagePack> SupportedPacks { get; } = new List<LanguagePack>
        {
            new LanguagePack("en-US", "English (United States)", "Administrator"),
            new LanguagePack("de-DE", "German (Germany)", "Administrator"),
            new LanguagePack("fr-FR", "French (France)", "Administrateur"),
            new LanguagePack("es-ES", "Spanish (Spain)", "Administrador"),
            new LanguagePack("it-IT", "Italian (Italy)", "Administrator"),
            new LanguagePack("ja-JP", "Japanese (Japan)", "Administrator"),
            new LanguagePack("pt-BR", "Portuguese (Brazil)", "Administrador")
        };

        public LanguagePack(string languageTag, string description, string adminAccountName)
        {
            LanguageTag = languageTag;
            Description = description;
            AdminAccountName = adminAccountName;
        }

        public string LanguageTag { get; }

        public string Description { get; }

        public string AdminAccountName { get; }
    }
}
