/*
 * Tests the two steps around a new storage VM. UnattendCreator uploads an answer-file image to the
 * VM's datastore, and ConnectWithRetry keeps trying the storage service until it answers or the
 * retries run out. The upload runs in a second AppDomain, where DeployUnattendedImage builds the
 * configuration with ConfigurationTests.Config and uploads through a FakeVCenter. It then passes
 * the upload URL, the image contents and the image path back through domain data for the test to
 * check.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml;
    using EvveVex.NonEventingServiceAgent;
    using EvveVex.Tests.Vim;
    using global::StorageService;
    using vSphereVirtualSANWizard;
    using vSphereVirtualSANWizard.Properties;
    using Xunit;

    /// <summary>
    /// What the deployment does for each new storage VM before and after its setup: the answer file on its CD, and
    /// the wait for its storage service.
    /// </summary>
    public class GuestSetupTests
    {
        /// <summary>
        /// The static constructor runs before the first test touches the class, so registration
        /// precedes any use of the wizard's types.
        /// </summary>
        static GuestSetupTests()
        {
            WpfApplicationStandIn.Register();
        }

        /// <summary>
        /// Runs in a domain whose base directory ends with a separator, as the program's does, where the shipped
        /// answer file lies; keeps what reached the datastore in the domain's data.
        /// </summary>
        private static void DeployUnattendedImage()
        {
            // Each AppDomain has its own static state, so registration happens again inside the
            // new domain before Config and the creator run.
            WpfApplicationStandIn.Register();
            var config = ConfigurationTests.Config();
            config.GetSection<GuestConfigurationSection>().ImageName = "Windows Server 2022 SERVERDATACENTER";
            config.GetSection<GuestConfigurationSection>().LicenseKey = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
            // The state ComputeNetwork and GenerateHostToPortMap leave: each host's management address by its index.
            var management = config.GetSection<NetConfigurationSection>().VirtualNetwork.GetPortGroup("Management");
            management.Ports = new[] { IPAddress.Parse("10.0.0.11"), IPAddress.Parse("10.0.0.12") };
            // TargetHosts[1] is esx2, so the image, its path and its datastore URL all name esx2.
            var host = config.TargetHosts[1];
            host.PortIndex = 1;
            using (var vc = new FakeVCenter())
            {
                var lib = vc.SupportLib(vc.Connection());
                // The job names the host, the VM and its datastore; the image's datastore path is
                // recorded on this job as UnattendImagePath.
                var job = new DeploymentJob { Host = host.Name, VmName = host.VmName, VmDatastoreName = host.Storage.TargetDatastore.name };
                var creator = new VMCreator(null, new DeploymentTask { DeploymentJob = job }, job, lib, null, config, "20260101-000000");

                // The MAC address passed here appears in both Interface Identifier entries of the
                // answer file.
                new UnattendCreator(lib, creator, config).DeployUnattendedImage("Management", "00:50:56:01:02:03");

                // Exactly one file reached the fake vCenter; its key is the upload URL and its
                // value is the image contents as a string.
                var file = Assert.Single(vc.Files);
                // The results travel as domain data because the callback returns nothing and the
                // domain is unloaded afterwards.
                AppDomain.CurrentDomain.SetData("url", file.Key);
                AppDomain.CurrentDomain.SetData("iso", file.Value);
                AppDomain.CurrentDomain.SetData("path", job.UnattendImagePath);
            }
        }

        [Fact]
        public void AnswerFileOnTheVmsCdCarriesItsNameAddressesAndTheEncodedAdministratorPassword()
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            // Trimming and then appending ensures exactly one trailing separator, whatever the
            // current domain reports.
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var domain = AppDomain.CreateDomain("wizard", null, setup);
            domain.DoCallBack(DeployUnattendedImage);
            var url = (string)domain.GetData("url");
            var iso = (string)domain.GetData("iso");
            // Every value is read before Unload, since the domain's data goes with it.
            Assert.Equal("InstallerISO/unattend-esx2.iso", domain.GetData("path"));
            AppDomain.Unload(domain);

            // The path sits under /folder, with the datacenter and the datastore as query
            // parameters: DC1 and esx2's ds-esx2.
            Assert.Equal("/folder/InstallerISO/unattend-esx2.iso?dcPath=DC1&dsName=ds-esx2", url);
            // The image's one file is the answer file, stored whole.
            var start = iso.IndexOf("<unattend", StringComparison.Ordinal);
            var answer = new XmlDocument();
            // The substring runs from the opening tag to the end of the closing tag, which lifts
            // the answer file's text out of the image bytes.
            answer.LoadXml(iso.Substring(start, iso.IndexOf("</unattend>", StringComparison.Ordinal) + "</unattend>".Length - start));
            var ns = new XmlNamespaceManager(answer.NameTable);
            ns.AddNamespace("u", "urn:schemas-microsoft-com:unattend");
            // If a path matches nothing, SelectSingleNode returns null and reading InnerText
            // throws, so the test fails.
            string Value(string path) => answer.SelectSingleNode(path, ns).InnerText;

            // Windows Setup reads a password that is not plain text as base64 of its UTF-16 text with "AdministratorPassword" after it.
            Assert.Equal(Convert.ToBase64String(Encoding.Unicode.GetBytes("Passw0rd!x" + "AdministratorPassword")), Value("//u:AdministratorPassword/u:Value"));
            Assert.Equal("DCS-esx2", Value("//u:ComputerName"));
            Assert.Equal("Windows Server 2022 SERVERDATACENTER", Value("//u:MetaData/u:Value"));
            Assert.Equal("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE", Value("//u:ProductKey/u:Key"));
            Assert.Equal(new[] { "00:50:56:01:02:03", "00:50:56:01:02:03" }, answer.SelectNodes("//u:Interface/u:Identifier", ns).Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("false", Value("//u:DhcpEnabled"));
            Assert.Equal("10.0.0.12/24", Value("//u:UnicastIpAddresses/u:IpAddress"));
            Assert.Equal("10.0.0.254", Value("//u:NextHopAddress"));
            Assert.Equal("10.0.0.253", Value("//u:DNSServerSearchOrder/u:IpAddress"));
        }

        [Fact]
        public void ConnectingToANewServersStorageServiceRetriesUntilItIsUpOrTheRetriesRunOut()
        {
            var administrator = new NetworkCredential("administrator", "Secret1");
            // Port 0 makes the OS pick a free port; the listener stops at once, so nothing listens
            // there until the service starts.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = "127.0.0.1:" + port;
            // Settings.Default is shared by the whole process, so the original values are kept
            // here and restored in finally.
            var settings = Settings.Default;
            var interval = settings.RalnezoConnectIntervalBetweenRetriesSeconds;
            var count = settings.RalnezoConnectRetryCount;
            try
            {
                // A zero interval and two retries make the attempt fail quickly, since nothing is
                // listening.
                settings["RalnezoConnectIntervalBetweenRetriesSeconds"] = 0;
                settings["RalnezoConnectRetryCount"] = 2;
                Assert.ThrowsAny<Exception>(() => EvveVexServiceConnector.ConnectWithRetry(new NonEventingServiceAgent(), address, administrator, false));

                settings["RalnezoConnectIntervalBetweenRetriesSeconds"] = 1;
                settings["RalnezoConnectRetryCount"] = 10;
                var agent = new NonEventingServiceAgent();
                var connecting = Task.Run(() => EvveVexServiceConnector.ConnectWithRetry(agent, address, administrator, false));
                // After 1.5 s the connection is still pending, because no service has started yet.
                Assert.False(connecting.Wait(1500));
                // The service starts on the same port while the connector is still retrying, ten
                // times one second apart, so a later attempt connects.
                using (new StorageServicesStandIn("ssv1", administrator).Start(port))
                {
                    Assert.True(connecting.Wait(TimeSpan.FromSeconds(20)));
                    Assert.True(agent.Connected);
                    // The connected agent sees the one server, ssv1, that this service was started
                    // with.
                    Assert.Equal("ssv1", Assert.Single(agent.Service.GetServers()).HostName);
                    agent.Disconnect();
                }
            }
            finally
            {
                settings["RalnezoConnectIntervalBetweenRetriesSeconds"] = interval;
                settings["RalnezoConnectRetryCount"] = count;
            }
        }
    }
}
