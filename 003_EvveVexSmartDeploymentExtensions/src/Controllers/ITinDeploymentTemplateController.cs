using EvveVex.SmartDeployment.Templates.Config;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    /// <summary>
    /// Controller that facilitates connection to hypervisor and discovery of options, such as ISO images and port groups.
    /// </summary>
    public interface ITinDeploymentTemplateController
    {
        /// <summary>
        /// Checks if configuration can be edited
        /// </summary>
        /// <returns></returns>
        bool CanEditConfiguration();

        /// <summary>
        /// Validate environment before prepare
        /// </summary>
        Task<StepRunResult> ValidateEnvironment();

        /// <summary>
        /// Prepare environment
        /// </summary>
        Task<StepRunResult> PrepareEnvironment();

        /// <summary>
        /// Discover environment options
        /// </summary>
        Task<StepRunResult> QueryData();

        /// <summary>
        /// Custom deployment
        /// </summary>
        Task<StepRunResult> Deploy();

        /// <summary>
        /// Controller's configuration
        /// </summary>
        Templates.Tin.ITinDeploymentConfiguration Configuration { get; }

        /// <summary>
        /// Controller that governs this class
        /// </summary>
        TemplateController Me { get; }
    }
}
