using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Template controller that runs without user interaction
    /// </summary>
    public interface IUnattendedTemplateController
    {
        /// <summary>
        /// Sets workflow configuration
        /// </summary>
        /// <param name="xmlConfigurationPath"></param>
        /// <param name="args"></param>
        void SetConfiguration(string xmlConfigurationPath, params object[] args);

        /// <summary>
        /// Runs the deployment steps
        /// </summary>
        /// <returns></returns>
        Task Deploy();

        /// <summary>
        /// Continue
        /// </summary>
        void SetContinue();
    }
}
