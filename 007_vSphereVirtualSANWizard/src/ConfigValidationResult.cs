namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// Describes a configuration validation result.
    /// </summary>
    public class ConfigValidationResult
    {
        /// <summary>
        /// Validation issue identifier.
        /// </summary>
        public ValidationIssue Issue { get; set; }

        /// <summary>
        /// Issue severity.
        /// </summary>
        public IssueSeverity Severity { get; set; }

        /// <summary>
        /// Additional issue parameters.
        /// </summary>
        public object[] Params { get; set; }
    }
}
