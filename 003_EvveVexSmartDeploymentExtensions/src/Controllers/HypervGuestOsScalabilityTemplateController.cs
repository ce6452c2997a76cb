/*
 * Extends the Hyper-V guest OS controller for the scalability template with a Discover command and
 * extra configuration names tied to the Discover and BuildWorkflow steps.
 */
using EvveVex.SmartDeployment.Engine.Common;
using EvveVex.SmartDeployment.Templates.GuestOs;
using System.Linq;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public class HypervGuestOsScalabilityTemplateController : HypervGuestOsTemplateController<HypervGuestOsScalabilityTemplate, HypervGuestOsScalabilityConfiguration>
	{
		protected const string DiscoverStepName = "Discover";

		public HypervGuestOsScalabilityTemplateController(EngineController engine) : base(engine)
		{
			// Add throws on a duplicate key; the base constructor has already run and registered
			// only QueryData and BuildWorkflow, so Discover is new here.
			ValidationTags.Add(
				DiscoverStepName,
				new[]
				{
					nameof(Configuration.InitialConnectionHost),
					nameof(Configuration.InitialConnectionUserName),
					nameof(Configuration.RalnezoAdminUserName)
				}
			);

			// Appends two names to the base's BuildWorkflow list, which makes 17 in total; this
			// depends on the base having created that key, because reading a missing key throws.
			ValidationTags[BuildWorkflowStepName] = ValidationTags[BuildWorkflowStepName].Concat(
				new[]
				{
					nameof(Configuration.PriorDeployment),
					nameof(Configuration.PortAlreadyInUse)
				}).ToArray();
		}

		public async Task<StepRunResult> Discover()
		{
			string[] stepsInSequence = new[]
			{
				DiscoverStepName
			};

			// Discover runs alone, between the start and completion notifications.
			OnCommandStarting(DiscoverStepName, stepsInSequence);
			StepRunResult result = await RunStepSequence(stepsInSequence);
			OnCommandCompleted();
			return result;
		}
	}
}
