/*
 * Selection-stage controller for Proxmox that defaults the product type and offers one command,
 * which runs QueryData and then Discover.
 */
using EvveVex.SmartDeployment.Extensions.Selection;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public class ProxmoxTemplateSelectionController : SimpleTemplateSelectionController<ProxmoxSelectionTemplate, ProxmoxSelectionConfiguration>
	{
		private const string QueryDataStepName = "QueryData";
		private const string DiscoverStepName = "Discover";

		public ProxmoxTemplateSelectionController(EngineController engine) : base(engine)
		{
			// Each new controller starts with ProductType "Standard"; callers can overwrite it
			// later.
			Configuration.ProductType = "Standard";
		}

		public async Task<StepRunResult> DiscoverOptions()
		{
			string[] stepsInSequence = new[]
			{
				QueryDataStepName,
				DiscoverStepName
			};

			// Reported under the method name "DiscoverOptions" rather than a step name.
			OnCommandStarting(nameof(DiscoverOptions), stepsInSequence);
			StepRunResult result = await RunStepSequence(stepsInSequence);
			OnCommandCompleted();
			return result;
		}
	}
}
