/*
 * Drives a template-selection command. The constructor tags the Select step for TemplateId
 * validation. Select announces the command, runs the selection step through RunSelectionStep, and
 * checks that the engine really switched to the configured template before it announces
 * completion. The non-generic subclass binds the default simple template and configuration types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvveVex.SmartDeployment.Extensions.Selection;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public class SimpleTemplateSelectionController<TTemplate, TConfiguration>
        : TemplateSelectionController<TTemplate, TConfiguration>
        where TTemplate : SimpleSelectionTemplate<TConfiguration>
        where TConfiguration : SimpleSelectionConfiguration<TConfiguration>, new()
    {
        const string SelectStepName = "Select";

        public SimpleTemplateSelectionController(EngineController engine)
            : base(engine)
        {
            // Ties the Select step to the TemplateId field, so ValidateConfiguration blocks this
            // step only on errors reported for that field.
            ValidationTags = new Dictionary<string, string[]>
            {
                { SelectStepName, new [] { "TemplateId" } }
            };
        }

        public virtual async Task<StepRunResult> Select()
        {
            var keys = new[] { SelectStepName };
            OnCommandStarting(SelectStepName, keys);
            // Read before the step runs, because Configuration reads through the engine's current
            // template, which the selection is expected to replace.
            var id = Configuration.TemplateId;
            var result = await RunSelectionStep(keys[0]);
            if (!result.IsFaulted)
            {
                // A successful step that leaves a template with a different id selected is turned
                // into an exception; a faulted result skips this check and is returned as is.
                if (!id.Equals(EngineController.Template.TemplateMetadata.Id))
                {
                    throw new Exception($"Failed to change '{id}' template. Current template is '{EngineController.Template.Caption}'.");
                }
            }
            OnCommandCompleted();
            return result;
        }
    }

    public class SimpleTemplateSelectionController : SimpleTemplateSelectionController<SimpleSelectionTemplate, SimpleSelectionConfiguration>
    {
        public SimpleTemplateSelectionController(EngineController engine)
            : base(engine)
        {
        }
    }
}
