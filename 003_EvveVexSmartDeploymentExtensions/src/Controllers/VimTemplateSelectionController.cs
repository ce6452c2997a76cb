/*
 * Selection controller for Vim templates that only sets ProductType to "Standard", leaving all
 * else to the non-generic SimpleTemplateSelectionController.
 */
using EvveVex.SmartDeployment.Engine.Common.Collections;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
    public class VimTemplateSelectionController : SimpleTemplateSelectionController
    {
        public VimTemplateSelectionController( EngineController engine )
            : base( engine )
        {
            Configuration.ProductType = "Standard";
        }
    }
}
