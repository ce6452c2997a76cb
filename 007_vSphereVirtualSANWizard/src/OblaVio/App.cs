/*
 * Prepares the WPF application at startup. It points the downloader at the configured base URL and
 * names the log file. It then moves the working directory to the executable's folder, clears an
 * earlier log for this same version, and hands the command-line arguments to the Wizard. In the
 * default UI mode the console is detached and console logging stops. Any startup failure is
 * logged, shown in a message box only in UI mode, and ends the process with exit code -1.
 */
using EvveVex.SmartDeployment.Extensions.Downloader;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using EvveVex.Integrations.Common.Core;
using EvveVex.SmartDeployment.Engine.Common;
using vSphereVirtualSANWizard.Model;


namespace OblaVio
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private const string LogFileName = "vSphereDeploymentLog.txt";

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DownloadManager.AzureBaseUrl = vSphereVirtualSANWizard.Properties.Settings.Default.AzureBaseUrl;

            try
            {
                Log.LogFileName = LogFileName;

                var assembly = Assembly.GetExecutingAssembly();
                // The working directory is changed before the log is touched, so the bare file
                // name checked by ProcessLogFile resolves beside the executable.
                Directory.SetCurrentDirectory(Path.GetDirectoryName(assembly.Location));
                ProcessLogFile(Log.LogFileName, $"Application started, version {assembly.GetName().Version}");

                Log.LogInfo($"Application started, version {assembly.GetName().Version}");

                Wizard.GetInstance().ParseArgumets(e.Args);

                // IsWizardMode reads the Wizard's WizardType, so it is checked only after
                // ParseArgumets has run on the arguments.
                if (IsWizardMode)
                {
                    Log.UseConsole = false;
                    SystemCore.FreeConsole();
                }
            }
            catch (Exception ex)
            {
                // TrimEnd strips trailing periods so the text ends with exactly one: "File not
                // found." and "File not found" both give "Failed to initialize application. File
                // not found.".
                var message = $"Failed to initialize application. {ex.Message.TrimEnd('.')}.";
                Log.LogError(message);
                
                if (IsWizardMode)
                {
                    MessageBox.Show(message, "EvveVex Installation Manager for vSphere", MessageBoxButton.OK, MessageBoxImage.Error);
                }

                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// True only for WizardType.DefaultUI; any other type keeps console logging and gets no
        /// message box on failure.
        /// </summary>
        public static bool IsWizardMode => Wizard.GetInstance().WizardType == WizardType.DefaultUI;

        /// <summary>
        /// Check whether vSAN Provider needs to be installed.
        /// </summary>
        public static bool InstallVasaProvider => false;

        /// <summary>
        /// Reads line by line until the first case-insensitive substring match and deletes the file
        /// only after the reader is closed. A missing file returns at once, and any I/O error is
        /// swallowed with the file left in place.
        /// </summary>
        public static void ProcessLogFile(string path, string filterText)
        {
            if (!File.Exists(path))
                return;

            try
            {
                var hasText = false;

                using (var reader = new StreamReader(path))
                {
                    while (reader.ReadLine() is { } line)
                    {
                        if (line.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) < 0)
                            continue;

                        hasText = true;

                        break;
                    }
                }

                if (hasText)
                {
                    File.Delete(path);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
