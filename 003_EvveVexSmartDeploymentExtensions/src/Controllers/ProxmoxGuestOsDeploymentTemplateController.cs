/*
 * Binds the Proxmox guest OS controller base to the deployment template and configuration types,
 * adding no steps or validation of its own.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Extensions.Properties;
using EvveVex.SmartDeployment.Templates.ProxmoxGuestOS;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public class ProxmoxGuestOsDeploymentTemplateController : ProxmoxGuestOsTemplateController<ProxmoxGuestOsDeploymentTemplate, ProxmoxGuestOsDeploymentConfiguration>
	{
		public ProxmoxGuestOsDeploymentTemplateController(EngineController engine) : base(engine)
		{
		}
	}
}
