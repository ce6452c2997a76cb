using System;
using System.Linq;
using CommandLine;
using EvveVex.SmartDeployment.Actions.GuestOs;

namespace vSphereVirtualSANWizard.Model
{
    /// <summary>
    /// The run's mode and its command-line parameters, shared by the whole program.
    /// </summary>
    public class Wizard
    {
        private static readonly Wizard Instance = new Wizard();

        private Wizard()
        {
        }

        public static Wizard GetInstance() => Instance;

        public WizardType WizardType { get; private set; } = WizardType.DefaultUI;

        /// <summary>
        /// The Unattended* parameters of the verb; null in the interactive wizard. Callers cast it,
        /// or read the members their mode has.
        /// </summary>
        public dynamic CommandParameters { get; private set; }

        public OperatingSystemType WindowsType { get; set; }

        public KnownWindowsVersion WindowsVersion { get; set; }

        /// <summary>
        /// Parses the verb and its options. No verb gives the interactive wizard; any other
        /// parse error throws, and the run is then no interactive wizard.
        /// </summary>
        public void ParseArgumets(string[] args)
        {
            WizardType = WizardType.DefaultUI;
            CommandParameters = null;

            Parser.Default.ParseArguments<UnattendedDeployOptions, UnattendedAddNodeOptions, UnattendedUpdateOptions,
                    UnattendedInstallVCPOptions, UnattendedUpdateVCPOptions, UnattendedDownloadOptions>(args)
                .WithParsed<UnattendedDeployOptions>(o => Set(WizardType.UnattendedDeploy, new UnattendedDeploy(o)))
                .WithParsed<UnattendedAddNodeOptions>(o => Set(WizardType.UnattendedAddNode, new UnattendedDeploy(o)))
                .WithParsed<UnattendedUpdateOptions>(o => Set(WizardType.UnattendedUpdate, new UnattendedUpdate(o)))
                .WithParsed<UnattendedInstallVCPOptions>(o => Set(WizardType.UnattendedInstallVCP, new UnattendedInstallVCP(o)))
                .WithParsed<UnattendedUpdateVCPOptions>(o => Set(WizardType.UnattendedUpdateVCP, new UnattendedUpdateVCP(o)))
                .WithParsed<UnattendedDownloadOptions>(o => Set(WizardType.UnattendedDownload, new UnattendedDownload(o)))
                .WithNotParsed(errors =>
                {
                    var list = errors.ToList();
                    if (list.All(e => e.Tag == ErrorType.NoVerbSelectedError))
                        return;
                    WizardType = WizardType.InvalidCommandLine;
                    throw new ArgumentException(
                        $"Invalid command line: {string.Join(", ", list.Select(e => e.Tag))}");
                });
        }

        private void Set(WizardType type, object parameters)
        {
            WizardType = type;
            CommandParameters = parameters;
        }
    }
}
