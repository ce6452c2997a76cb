/*
 * Drives NonEventingServiceAgent against a StorageServicesStandIn hosted on a free loopback port.
 * StartService builds the service with the one credential it accepts and starts it, returning the
 * host for disposal at the end of each test. Tests check four cases: a successful connect and
 * disconnect, refusal of a credential that differs only in case, failure before the service is
 * listening, and one agent reconnecting to a second address.
 */
namespace EvveVex.Tests.StorageService
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using EvveVex.NonEventingServiceAgent;
    using global::StorageService;
    using Xunit;

    /// <summary>
    /// The program's storage-service agent (proxy, connector, WCF duplex channel) against the
    /// stand-in service on loopback.
    /// </summary>
    public class ServiceAgentTests
    {
        /// <summary>
        /// The one credential the service is built to accept; the wrong credential below is derived
        /// from it by changing letter case.
        /// </summary>
        private static readonly NetworkCredential Administrator = new NetworkCredential("administrator", "Secret1");

        /// <summary>
        /// Finds a free loopback port by binding to port 0 and releasing it, and returns it as
        /// host:port text that StartService splits again.
        /// </summary>
        internal static string FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "127.0.0.1:" + port;
        }

        private static StorageServicesStandIn StartService(string address, string hostName, out IDisposable host)
        {
            var service = new StorageServicesStandIn(hostName, Administrator);
            // The port is the part after the colon, so address must be in host:port form.
            host = service.Start(int.Parse(address.Split(':')[1]));
            return service;
        }

        [Fact]
        public void ConnectsWithTheAdministratorCredentialAndRefusesAWrongOne()
        {
            var address = FreeAddress();
            var service = StartService(address, "ssv1", out var host);
            using (host)
            {
                var agent = new NonEventingServiceAgent();
                agent.ConnectToServer(address, Administrator);

                Assert.True(agent.Connected);
                Assert.Equal("ssv1", Assert.Single(agent.Service.GetServers()).HostName);
                // The service records a single subscription for this agent, and that subscription
                // is empty.
                Assert.Empty(Assert.Single(service.Subscriptions.Values));
                agent.Disconnect();

                var intruder = new NonEventingServiceAgent();
                // The password differs only in the case of its first letter, so the check is
                // case-sensitive. The failure surfaces as a plain Exception containing the denial
                // text, and the agent keeps no connection and no Service.
                var ex = Assert.Throws<Exception>(() => intruder.ConnectToServer(address, new NetworkCredential("administrator", "secret1")));
                Assert.Contains("Access is denied.", ex.Message);
                Assert.False(intruder.Connected);
                Assert.Null(intruder.Service);
            }
        }

        [Fact]
        public void ConnectsOnceTheServiceIsUpAndFollowsANewAddress()
        {
            var first = FreeAddress();
            var second = FreeAddress();
            var agent = new NonEventingServiceAgent();

            // Nothing listens on first yet, so the connect throws and leaves the agent
            // disconnected; the same agent object must still connect once the service starts.
            Assert.Throws<Exception>(() => agent.ConnectToServer(first, Administrator));
            Assert.False(agent.Connected);

            StartService(first, "ssv1", out var firstHost);
            StartService(second, "ssv2", out var secondHost);
            using (firstHost)
            using (secondHost)
            {
                agent.ConnectToServer(first, Administrator);
                Assert.Equal("ssv1", agent.Service.GetServers()[0].HostName);

                // Connecting to a second address while already connected switches the agent to
                // that service, as the host name from GetServers shows.
                agent.ConnectToServer(second, Administrator);
                Assert.Equal("ssv2", agent.Service.GetServers()[0].HostName);
                agent.Disconnect();
            }
        }
    }
}
