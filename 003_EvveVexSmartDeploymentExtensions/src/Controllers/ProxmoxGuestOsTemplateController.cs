/*
 * Shared controller for Proxmox guest OS templates. It names the workflow steps, keeps a map from
 * each step to the configuration property names tied to it, and exposes async commands that each
 * run a fixed list of steps through RunStepSequence. Each command calls OnCommandStarting with a
 * command name and its step list, awaits the sequence, and calls OnCommandCompleted before
 * returning the StepRunResult. Configuration is editable while the BuildWorkflow step is enabled,
 * and VM resources while any task still has a blank VM id.
 */
using EvveVex.SmartDeployment.Engine.Workflow;
using EvveVex.SmartDeployment.Templates.ProxmoxGuestOS;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers
{
	public abstract class ProxmoxGuestOsTemplateController<TTemplate, TConfiguration> : TemplateController<TTemplate, TConfiguration>, IProxmoxGuestOsTemplateController
		where TTemplate : ProxmoxGuestOsTemplate<TConfiguration>
		where TConfiguration : ProxmoxGuestOsConfiguration<TConfiguration>, new()
	{
		protected const string QueryDataStepName = "QueryData";
		protected const string LoadXmlConfigurationStepName = "LoadXmlConfiguration";
		protected const string BuildWorkflowStepName = "BuildWorkflow";
		protected const string DeployStepName = "Deploy";
		protected const string ConfigureSsyStepName = "ConfigureSsy";
		protected const string MiscellaneousStepName = "Miscellaneous";

		protected ProxmoxGuestOsTemplateController(EngineController engine) : base(engine)
		{
			// Assigned rather than added to, replacing whatever the map held; derived constructors
			// can extend it later. QueryData gets 3 names, with no data source type, and
			// BuildWorkflow 15, including the pool settings.
			ValidationTags = new Dictionary<string, string[]>
			{
				{
					QueryDataStepName,
					new[]
					{
						nameof(Configuration.ClusterConnectionHost),
						nameof(Configuration.ClusterConnectionUserName),
						nameof(Configuration.InitialHypervisors)
					}
				},
				{
					BuildWorkflowStepName,
					new[]
					{
						nameof(Configuration.SysprepIsoPath),
						nameof(Configuration.LicenseKey),
						nameof(Configuration.CpuCount),
						nameof(Configuration.RamSizeMb),
						nameof(Configuration.DiskMaxSizeBytes),
						nameof(Configuration.TimeZoneId),
						nameof(Configuration.LanguagePackTag),

						nameof(Configuration.AdministratorPassword),
						nameof(Configuration.RalnezoAdminPassword),

						nameof(Configuration.Hypervisors),
						nameof(Configuration.AutoCreatePool),
						nameof(Configuration.NetworkSettingsTag),
						nameof(Configuration.PoolSettingsTag),
						nameof(Configuration.AvailableStorage),
						nameof(Configuration.ComputerName)
					}
				}
			};
		}

		public bool CanEditConfiguration()
		{
			// Looks up the BuildWorkflow step and asks the engine's step action driver whether it
			// is enabled.
			return EngineController.IsStepEnabled(GetStep(BuildWorkflowStepName));
		}

		public bool CanEditVmResources()
		{
			// With null or empty Tasks, resources are editable. Otherwise they are editable only
			// if some task has a blank VirtualMachineId: for ids "" and "vm1" the answer is true,
			// and with every id set it is false.
			if (Configuration.Tasks != null && Configuration.Tasks.Length > 0)
			{
				return Configuration.Tasks.Any(t => string.IsNullOrWhiteSpace(t.VirtualMachineId));
			}
			return true;
		}

		public async Task<StepRunResult> QueryData()
		{
			// QueryData also runs LoadXmlConfiguration right after it; LoadXmlConfiguration below
			// runs only that second step.
			string[] stepsInSequence = new[]
			{
				QueryDataStepName,
				LoadXmlConfigurationStepName
			};

			OnCommandStarting(QueryDataStepName, stepsInSequence);
			StepRunResult result = await RunStepSequence(stepsInSequence);
			OnCommandCompleted();
			// Reached only when the awaited sequence returns normally.
			return result;
		}

		public async Task<StepRunResult> LoadXmlConfiguration()
		{
			string[] stepsInSequence = new[] { LoadXmlConfigurationStepName };

			OnCommandStarting(LoadXmlConfigurationStepName, stepsInSequence);
			StepRunResult result = await RunStepSequence(stepsInSequence);
			OnCommandCompleted();
			return result;
		}

		public async Task<StepRunResult> BuildWorkflow()
		{
			string[] stepsInSequence = new[] { BuildWorkflowStepName };

			OnCommandStarting(BuildWorkflowStepName, stepsInSequence);
			StepRunResult result = await RunStepSequence(stepsInSequence);
			OnCommandCompleted();
			return result;
		}

		public async Task<StepRunResult> Deploy()
		{
			// Three steps run in this order (Deploy, ConfigureSsy, Miscellaneous), all reported
			// under the Deploy command name.
			string[] stepsInSequence = new[]
			{
				DeployStepName,
				ConfigureSsyStepName,
				MiscellaneousStepName
			};

			OnCommandStarting(DeployStepName, stepsInSequence);
			StepRunResult result = await RunStepSequence(stepsInSequence);
			OnCommandCompleted();
			return result;
		}
	}
}
