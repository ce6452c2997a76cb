/*
 * Wraps template metadata as choices and holds the list of choices that can be started anew.
 */
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Model.Depot;

namespace EvveVex.SmartDeployment.Engine.Model.Choices
{
    public class TemplateChoice
    {
        public TemplateChoice(TemplateMetadata templateMetadata)
        {
            TemplateMetadata = templateMetadata;
        }

        public TemplateMetadata TemplateMetadata { get; }
    }

    public class TemplateChoices
    {
        public TemplateChoices(IEnumerable<TemplateChoice> choices)
        {
            // ToList reads the source once, so later changes to it do not show in New; a null
            // source throws.
            New = choices.ToList();
        }

        /// <summary>
        /// Templates that can be started anew.
        /// </summary>
        public IEnumerable<TemplateChoice> New { get; }
    }
}
