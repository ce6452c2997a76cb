/*
 * Binds the Hyper-V guest OS controller base to the deployment template and configuration types,
 * adding no steps or validation of its own.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Extensions.Properties;
using EvveVex.SmartDeployment.Templates.GuestOs;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public class HypervGuestOsDeploymentTemplateController : HypervGuestOsTemplateController<HypervGuestOsDeploymentTemplate, HypervGuestOsDeploymentConfiguration>
	{
		public HypervGuestOsDeploymentTemplateController(EngineController engine) : base(engine)
		{
		}
	}
}
