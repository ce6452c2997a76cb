using EvveVex.SmartDeployment.Engine.Model.Choices;

namespace EvveVex.SmartDeployment.Engine.Model.Config
{
    /// <summary>
    /// Base of every template configuration.
    /// </summary>
    public abstract class ConfigurationBase
    {
        /// <summary>
        /// The XML file an unattended run was loaded from.
        /// </summary>
        public string XmlConfigurationPath { get; set; }

        /// <summary>
        /// Templates the engine offers to switch to; set by the engine on the selection template.
        /// </summary>
        public TemplateChoices TemplateChoices { get; internal set; } = new TemplateChoices(new TemplateChoice[0]);

        /// <summary>
        /// The template to load when an action requests a Reload.
        /// </summary>
        public TemplateChoice NewTemplate { get; set; }
    }

    public abstract class CloneableConfiguration<T> : ConfigurationBase
        where T : CloneableConfiguration<T>, new()
    {
    }
}
