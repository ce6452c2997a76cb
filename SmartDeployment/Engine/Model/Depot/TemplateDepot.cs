using System;

namespace EvveVex.SmartDeployment.Engine.Model.Depot
{
    /// <summary>
    /// The templates one engine can run, and the template that selects among them.
    /// </summary>
    public abstract class TemplateDepot
    {
        public abstract TemplateMetadata[] Templates { get; }

        public abstract TemplateMetadata SelectionTemplate { get; }

        /// <summary>
        /// Makes every template available again.
        /// </summary>
        public abstract void ResetAvailability();
    }

    public class TemplateMetadata
    {
        public Type Type { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Whether the engine offers the template; it clears this for a template it cannot build.
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Derived from Type, so the same template has the same id in every depot and engine.
        /// </summary>
        public string Id => Type?.FullName;
    }
}
