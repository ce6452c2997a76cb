using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using System.Collections.Generic;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Vasa Template Controller
    /// </summary>
    public class VasaProviderAddTemplateController : VasaProviderBaseTemplateController<VasaProviderNodeTemplate, VasaProviderNodeConfiguration>
    {
        #region cTors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="engineController"></param>
        public VasaProviderAddTemplateController(EngineController engineController) : base(engineController)
        {
            ((ICollection<KeyValuePair<string, string[]>>)ValidationTags).Add(new KeyValuePair<string, string[]>(InstallerStepKey, new[] { "InstallerPath", "RalnezoVasaPassword" }));
        }

        #endregion cTors
    }
}
