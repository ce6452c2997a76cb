using EvveVex.SmartDeployment.Engine.Model;

namespace EvveVex.SmartDeployment.Engine.Common.Extensions
{
    public static class StepExtensions
    {
        /// <summary>
        /// The parts of a step's tag (host, then server group), separated by NUL as in step names.
        /// </summary>
        public static string[] TagData(this Step step)
        {
            return (step.Tag ?? string.Empty).Split('\0');
        }
    }
}
