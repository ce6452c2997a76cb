using EvveVex.SmartDeployment.Templates.Config;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    /// <summary>
    /// Proxmox Guest Os Template controller
    /// </summary>
    public interface IProxmoxGuestOsTemplateController
    {
        /// <summary>
        /// Checks if configuration can be edited
        /// </summary>
        /// <returns></returns>
        bool CanEditConfiguration();

        /// <summary>
        /// Checks if VM resources can be edited
        /// </summary>
        /// <returns></returns>
        bool CanEditVmResources();

        /// <summary>
        /// Discover environment options
        /// </summary>
        Task<StepRunResult> QueryData();

        /// <summary>
        /// Loads generated XML configuration
        /// </summary>
        /// <returns></returns>
        Task<StepRunResult> LoadXmlConfiguration();

        /// <summary>
        /// Generate steps
        /// </summary>
        Task<StepRunResult> BuildWorkflow();

        /// <summary>
        /// Custom deployment
        /// </summary>
        Task<StepRunResult> Deploy();
    }
}
