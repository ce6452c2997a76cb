namespace EvveVex.SmartDeployment.Engine.Model
{
    /// <summary>
    /// A step of a template; its actions run together when the step runs.
    /// </summary>
    public class Step
    {
        public string Caption { get; set; }

        /// <summary>
        /// Each top-level action of the step runs with its sub-actions as a branch of its own,
        /// side by side with the others.
        /// </summary>
        public bool Parallel { get; set; }

        /// <summary>
        /// The step shows no page of its own.
        /// </summary>
        public bool NoPage { get; set; }

        public string Tag { get; set; }
    }
}
