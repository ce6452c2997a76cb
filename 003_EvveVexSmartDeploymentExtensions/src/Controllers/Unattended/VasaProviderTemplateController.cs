using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.VasaProvider;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// Vasa Template Controller
    /// </summary>
    public class VasaProviderTemplateController : VasaProviderBaseTemplateController<VasaProviderTemplate, VasaProviderConfiguration>
    {
        #region cTors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="engineController"></param>
        public VasaProviderTemplateController(EngineController engineController) : base(engineController)
        {
            ((ICollection<KeyValuePair<string, string[]>>)ValidationTags).Add(new KeyValuePair<string, string[]>(InstallerStepKey, new[] { "InstallerPath", "RalnezoVasaPasswordCreate" }));
        }

        #endregion cTors
    }
}
