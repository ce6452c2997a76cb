/*
 * Gives typed access to the engine's current template and its configuration for controllers that
 * work with one template type. The constructor rejects an engine whose current template is neither
 * TTemplate nor derived from it, which is what makes the cast in Template hold at construction
 * time.
 */
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Config;
using System;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public abstract class TemplateController<TTemplate, TConfiguration> : TemplateController
        where TTemplate : MetaConfigurationTemplate<TConfiguration>
        where TConfiguration : ConfigurationBase, new()
    {
        protected TemplateController(EngineController engine)
            : base(engine)
        {
            var type = EngineController.Template.GetType();
            if (!type.IsSubclassOf(typeof(TTemplate)) && type != typeof(TTemplate))
            {
                throw new Exception($"Invalid engine state. Current template '{type.Name}' is invalid. Current template must be set to '{typeof(TTemplate).Name}' template.");
            }
        }

        public TTemplate Template
        {
            get
            {
                return (TTemplate)EngineController.Template;
            }
        }

        public TConfiguration Configuration
        {
            get
            {
                // Reads through Template on every call, so it follows whatever template the engine
                // holds at that moment.
                return Template.Configuration;
            }
        }
    }
}
