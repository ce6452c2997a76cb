/*
 * Holds the chosen template id and product type for a selection step. Its validation checks that
 * the id names one of the new template choices. The self-referencing generic parameter lets the
 * settings classes that derive from it be the concrete type their base configuration works with.
 * The non-generic form is the plain variant used by SimpleSelectionTemplate.
 */
using System.Collections.Generic;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Engine.Model.Choices;
using EvveVex.SmartDeployment.Engine.Workflow.Choices;
using EvveVex.SmartDeployment.Extensions.Properties;
using EvveVex.SmartDeployment.Templates;
using EvveVex.SmartDeployment.Templates.Config;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    /// <inheritdoc cref="IConfiguration" />
    /// <inheritdoc cref="IProductSpecificConfiguration" />
    /// <inheritdoc cref="IWithValidation" />
    public class SimpleSelectionConfiguration<T> :
        CloneableConfiguration<T>,
        IProductSpecificConfiguration,
        IWithValidation
        where T : SimpleSelectionConfiguration<T>, new()
    {
        /// <summary>
        /// Key under which Validate reports a missing or unknown TemplateId.
        /// </summary>
        public const string TemplateIdTag = "TemplateId";

        /// <summary>
        /// The identifier of the selected template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <inheritdoc />
        public string ProductType { get; set; }

        /// <inheritdoc />
        public virtual IEnumerable<ValidationResult> Validate()
        {
            // Fails for null, empty or whitespace ids, and for ids equal to no new choice's Id.
            // The comparison is case-sensitive, so "abc" against an Id of "ABC" fails. At most one
            // result is yielded.
            if (string.IsNullOrWhiteSpace(TemplateId) || TemplateChoices.New.Any(t => TemplateId.Equals(t.TemplateMetadata.Id)) == false)
            {
                yield return new ValidationResult(TemplateIdTag, Resources.InvalidTemplateMessage);
            }
        }
    }

    /// <inheritdoc />
    public class SimpleSelectionConfiguration : SimpleSelectionConfiguration<SimpleSelectionConfiguration>
    {
    }
}
