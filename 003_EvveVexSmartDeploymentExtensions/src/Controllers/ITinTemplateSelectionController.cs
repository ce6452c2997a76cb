using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.Config;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    /// <summary>
    /// Defines method required by TIN wizard.
    /// </summary>
    public interface ITinTemplateSelectionController
    {
        /// <summary>
        /// Runs option discovery.
        /// </summary>
        /// <returns></returns>
        Task<StepRunResult> DiscoverOptions();

        /// <summary>
        /// Runs user selection step.
        /// </summary>
        /// <returns></returns>
        Task<StepRunResult> Select();

        /// <summary>
        /// Settings of TIN wizard selected choices.
        /// </summary>
        TinSelectionConfiguration Configuration { get; }
    }
}
