/*
 * Builds the server installer image in a second AppDomain and checks what lands at its root. It
 * must hold exactly the PowerShell scripts shipped in the scripts folder beside the program, the
 * two certificate files, and the plug-in installer the test placed under Installers. The image
 * path goes in through domain data, and both files the test created are deleted in finally.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using System.IO;
    using System.Linq;
    using DiscUtils.Iso9660;
    using vSphereVirtualSANWizard;
    using Xunit;

    public class InstallerImageTests
    {
        /// <summary>Runs in a domain whose base directory ends with a separator, as the program's does on Windows.</summary>
        private static void CreateImage()
        {
            // Each AppDomain has its own static state, so registration happens inside the new
            // domain before the image is built.
            WpfApplicationStandIn.Register();
            // The output path is the one the test stored with SetData before DoCallBack.
            new IsoImageCreator().CreateServerInstallerIso((string)AppDomain.CurrentDomain.GetData("iso"), "SSV Install");
        }

        [Fact]
        public void InstallerImageCarriesThePluginTheCertificatesAndTheSetupScriptsShippedBesideTheProgram()
        {
            // The plug-in installer where the settings expect the download to have put it.
            var plugin = Path.Combine(Directory.GetCurrentDirectory(), "Installers", "EvveVexRESTSupport-vCenterPlugin.exe");
            var iso = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".iso");
            // The folder may not exist yet, so it is created before the plug-in file is written.
            Directory.CreateDirectory(Path.GetDirectoryName(plugin));
            File.WriteAllText(plugin, "plug-in");
            try
            {
                var setup = AppDomain.CurrentDomain.SetupInformation;
                setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var domain = AppDomain.CreateDomain("wizard", null, setup);
                domain.SetData("iso", iso);
                domain.DoCallBack(CreateImage);
                AppDomain.Unload(domain);

                // The expected names come from the scripts folder of the test's own base
                // directory, and the count of 16 pins that folder's contents.
                var scripts = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scripts"), "*.ps1").Select(Path.GetFileName);
                using (var fs = File.OpenRead(iso))
                using (var reader = new CDReader(fs, true))
                {
                    // Splitting on ';' drops the ISO version suffix, and both sides are sorted so
                    // the comparison ignores order.
                    var names = reader.GetFiles("\\").Select(f => Path.GetFileName(f.Split(';')[0])).OrderBy(n => n);
                    Assert.Equal(scripts.Concat(new[] { "CertificateSHA1.cer", "CertificateSHA2.cer", "EvveVexRESTSupport-vCenterPlugin.exe" }).OrderBy(n => n), names);
                    Assert.Equal(16, scripts.Count());
                    // The install script refers to CertificateSHA2.cer by name, so that
                    // certificate must travel on the same image.
                    using (var script = reader.OpenFile("RALNEZOInstallScript.ps1", FileMode.Open))
                    using (var text = new StreamReader(script))
                        Assert.Contains("CertificateSHA2.cer", text.ReadToEnd());
                }
            }
            finally
            {
                File.Delete(plugin);
                File.Delete(iso);
            }
        }
    }
}
