/*
 * Parses command lines with the Wizard singleton and checks the resulting WizardType and
 * CommandParameters for each verb. It covers no verb, deploy and addnode, update, installvcp and
 * updatevcp, download, and refused input. Parse hands each argument list to ParseArgumets on the
 * shared instance and returns that instance. The assertions read the parameters both through their
 * concrete classes and through the dynamic CommandParameters.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using EvveVex.Integrations.Common.Core;
    using EvveVex.SmartDeployment.Actions.GuestOs;
    using vSphereVirtualSANWizard.Model;
    using Xunit;
    using W = vSphereVirtualSANWizard.Model.Wizard;

    /// <summary>
    /// The verbs App.Application_Startup hands to Wizard.ParseArgumets. One class: the Wizard is a singleton.
    /// </summary>
    public class VerbTests
    {
        /// <summary>
        /// Each parse replaces the WizardType and CommandParameters left by the previous one; the
        /// no-verb test expects the parameters to be null afterwards.
        /// </summary>
        private static W Parse(params string[] args)
        {
            var w = W.GetInstance();
            w.ParseArgumets(args);
            return w;
        }

        [Fact]
        public void NoVerbGivesInteractiveWizard()
        {
            var w = Parse();
            Assert.Equal(WizardType.DefaultUI, w.WizardType);
            Assert.Null(w.CommandParameters);
        }

        [Theory]
        [InlineData("deploy", WizardType.UnattendedDeploy)]
        [InlineData("addnode", WizardType.UnattendedAddNode)]
        public void DeployAndAddNodeGiveDeployParameters(string verb, WizardType type)
        {
            // -e sets ExpertPool. No option here sets NSSuppress, so it stays false, and -t Core
            // with -w Server2019 maps to ServerCore and Win2019.
            var w = Parse(verb, "-a", "vc", "-u", "admin", "-p", "vcpw", "-v", "vmpw", "-d", "dcspw", "-f", "c.xml", "-w", "Server2019", "-t", "Core", "-e");
            Assert.Equal(type, w.WizardType);
            var p = (UnattendedDeploy)w.CommandParameters;
            Assert.Equal("vc", p.VcAddress);
            Assert.Equal("vcpw", p.VcPassword.ToUnsecureString());
            // No datacenter option is given, so DcName stays null.
            Assert.Null(p.DcName);
            Assert.Equal("c.xml", p.ConfigPath);
            // Read through the dynamic parameters as MainWindow does.
            OperatingSystemType t = w.CommandParameters.WinType;
            KnownWindowsVersion v = w.CommandParameters.WinVer;
            Assert.Equal(OperatingSystemType.ServerCore, t);
            Assert.Equal(KnownWindowsVersion.Win2019, v);
            Assert.Equal("vmpw", ((System.Security.SecureString)w.CommandParameters.VmPassword).ToUnsecureString());
            Assert.Equal("dcspw", ((System.Security.SecureString)w.CommandParameters.RalnezoAdminPassword).ToUnsecureString());
            Assert.True((bool)w.CommandParameters.ExpertPool);
            Assert.False((bool)w.CommandParameters.NSSuppress);
        }

        [Fact]
        public void UpdateGivesServerCredentialAndDelays()
        {
            // -c takes two values, the user and then the password. -h sets WaitHostsDelay to 60,
            // while WaitVirtualDisksDelay keeps 300.
            var w = Parse("update", "-s", "node1", "-c", "user", "pass", "-d", "dcspw", "-h", "60");
            Assert.Equal(WizardType.UnattendedUpdate, w.WizardType);
            var p = (UnattendedUpdate)w.CommandParameters;
            Assert.Equal("node1", p.HostName);
            Assert.Equal("user", p.Credential.UserName);
            Assert.Equal("pass", p.Credential.Password);
            Assert.Equal("dcspw", p.RalnezoAdminPassword.ToUnsecureString());
            Assert.Equal(60u, p.WaitHostsDelay);
            Assert.Equal(300u, p.WaitVirtualDisksDelay);
        }

        [Fact]
        public void PluginVerbsGiveServerAndServers()
        {
            // -v takes the list of servers that follows it; without -c, Credential is null.
            var w = Parse("installvcp", "-s", "node1", "-v", "a", "b");
            Assert.Equal(WizardType.UnattendedInstallVCP, w.WizardType);
            var p = (UnattendedInstallVCP)w.CommandParameters;
            Assert.Equal(new[] { "a", "b" }, p.InstallVCPServers);
            Assert.Null(p.Credential);

            // updatevcp takes the same -s and two-value -c options as update.
            w = Parse("updatevcp", "-s", "node2", "-c", "u", "p");
            Assert.Equal(WizardType.UnattendedUpdateVCP, w.WizardType);
            Assert.Equal("node2", ((UnattendedUpdateVCP)w.CommandParameters).HostName);
            Assert.Equal("u", ((UnattendedUpdateVCP)w.CommandParameters).Credential.UserName);
        }

        [Fact]
        public void DownloadTakesDefaultsAndAll()
        {
            var w = Parse("download");
            Assert.Equal(WizardType.UnattendedDownload, w.WizardType);
            var p = (UnattendedDownload)w.CommandParameters;
            // With no options, download uses desktop experience, Server 2025 and five retries.
            Assert.Equal(WinType.DesktopExperience, p.WindowsType);
            Assert.Equal(WinVersion.Server2025, p.WindowsVersion);
            Assert.Equal(5, p.RetryCount);

            // -r -1 is read as the number -1, not as an option.
            p = (UnattendedDownload)Parse("download", "-t", "All", "-w", "Server2022", "-r", "-1").CommandParameters;
            Assert.Equal(WinType.All, p.WindowsType);
            Assert.Equal(-1, p.RetryCount);
            // The wizard's own Windows choice reads WinType/WinVer from the parameters.
            Assert.Equal(OperatingSystemType.DesktopExperience, p.WinType);
            Assert.Equal(KnownWindowsVersion.Server2022, p.WinVer);
        }

        [Theory]
        [InlineData("deploy", "-a", "vc", "-u", "admin", "-p", "pw", "-v", "pw", "-d", "pw")]
        [InlineData("update", "-s", "node1", "-d", "pw", "-c", "onlyuser")]
        [InlineData("bogus")]
        [InlineData("help", "update")]
        public void MissingOrBadOptionIsRefused(params string[] args)
        {
            // A deploy with fewer options than the full one above, a -c with only a user, an
            // unknown verb, and help are each refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => Parse(args));
            // App shows its message box only to the interactive wizard.
            Assert.NotEqual(WizardType.DefaultUI, W.GetInstance().WizardType);
        }
    }
}
