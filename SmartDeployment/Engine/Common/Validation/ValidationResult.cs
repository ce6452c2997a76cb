using System.Collections.Generic;

namespace EvveVex.SmartDeployment.Engine.Common.Validation
{
    /// <summary>
    /// A configuration that reports its own issues.
    /// </summary>
    public interface IWithValidation
    {
        IEnumerable<ValidationResult> Validate();
    }

    /// <summary>
    /// One issue of a configuration; Name is the tag of the value it concerns.
    /// </summary>
    public class ValidationResult
    {
        public enum IssueSeverity
        {
            Error,
            Warning,
            Information
        }

        public ValidationResult(string name, string message, IssueSeverity severity = IssueSeverity.Error)
        {
            Name = name;
            Message = message;
            Severity = severity;
        }

        public string Name { get; }

        public string Message { get; }

        public IssueSeverity Severity { get; }
    }
}
