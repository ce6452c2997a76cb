namespace EvveVex.Tests.Wizard
{
    using System;

    /// <summary>
    /// Test helper, not program code: the program's App derives from WPF's Application, which Mono lacks, so code that
    /// reads App's flags (App.InstallVasaProvider, App.IsWizardMode) cannot load under Mono. Once registered, a request
    /// for PresentationFramework gets this assembly, whose System.Windows.Application below lets App's type load; its
    /// static flags then run as written. Window and the controls DeploymentProgressWindow holds let that window's type
    /// load for its static members (the deployment's temporary folder). Nothing of WPF itself runs.
    /// </summary>
    internal static class WpfApplicationStandIn
    {
        private static bool _registered;

        public static void Register()
        {
            if (_registered)
                return;
            _registered = true;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                e.Name.StartsWith("PresentationFramework,", StringComparison.Ordinal) ? typeof(System.Windows.Application).Assembly : null;
        }
    }
}

namespace System.Windows
{
    /// <summary>The base type App names; see WpfApplicationStandIn.</summary>
    public class Application
    {
    }

    /// <summary>The base type DeploymentProgressWindow names.</summary>
    public class Window
    {
    }
}

// The types of DeploymentProgressWindow's named elements.
namespace System.Windows.Controls
{
    public class Label
    {
    }

    public class DataGrid
    {
    }

    public class Button
    {
    }
}
