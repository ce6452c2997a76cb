/*
 * Tests the port group layout. Compute gives hosts addresses in each group, and target groups also
 * give host ports, while expert hosts keep their static addresses. Validate returns the first rule
 * a layout breaks, together with what broke it. Each test starts from a three-group layout on
 * separate /24 networks.
 */
namespace EvveVex.Tests.Vim
{
    using System.Linq;
    using System.Net;
    using vSphereVirtualSANWizard;
    using Vim25Api;
    using Xunit;

    public class NetworkLayoutTests
    {
        /// <summary>
        /// Sets the shared fields on an instance the caller creates, so the target group can be an
        /// ExtendedVmPortGroup.
        /// </summary>
        private static VmPortGroup Group(VmPortGroup group, string name, PortGroupType type, string network, byte cidr)
        {
            group.Name = name;
            group.GroupType = type;
            group.Network = IPAddress.Parse(network);
            group.Cidr = cidr;
            return group;
        }

        private static VirtualNetwork Layout() => new VirtualNetwork(new[]
        {
            Group(new VmPortGroup { DefaultGateway = IPAddress.Parse("10.0.0.254"), DnsServers = new[] { IPAddress.Parse("10.0.0.253") } }, "Management", PortGroupType.Management, "10.0.0.0", 24),
            Group(new VmPortGroup(), "Mirror", PortGroupType.Mirror, "10.1.0.0", 24),
            Group(new ExtendedVmPortGroup(), "Target", PortGroupType.Target, "10.2.0.0", 24),
        });

        [Fact]
        public void ComputeGivesEachHostAnAddressAndTargetInitiatorsTheNextOnesKeepingExpertAddresses()
        {
            var network = Layout();
            var management = network.GetPortGroup("Management");
            management.ExpertModeBindings.Add(new ExpertModeBinding { HostName = "esx1", UseExpertMode = true });
            management.StaticIpBindings.Add(new StaticIpBinding { HostName = "esx1", StaticIp = IPAddress.Parse("10.0.0.50") });
            var datacenter = new DatacenterEntity(new ManagedObjectReference { Value = "datacenter-2" }, "DC1");
            var hosts = new[] { "esx1", "esx2" }.Select(n => new HostEntity(datacenter, new ManagedObjectReference { Value = n }, n)).ToArray();

            network.Compute(2, hosts);

            Assert.Equal(new[] { "10.0.0.50", "10.0.0.1" }, management.Ports.Select(p => p.ToString()));
            Assert.Equal(new[] { "10.1.0.1", "10.1.0.2" }, network.GetPortGroup("Mirror").Ports.Select(p => p.ToString()));
            var target = (ExtendedVmPortGroup)network.GetPortGroup("Target");
            Assert.Equal(new[] { "10.2.0.1", "10.2.0.2" }, target.Ports.Select(p => p.ToString()));
            // Target host ports come after the group's own ports: .1 and .2 go to Ports, .3 and .4
            // to HostPorts.
            Assert.Equal(new[] { "10.2.0.3", "10.2.0.4" }, target.HostPorts.Select(p => p.ToString()));

            // An expert host named in another case keeps its address, as Validate matches names ignoring case.
            network = Layout();
            management = network.GetPortGroup("Management");
            management.ExpertModeBindings.Add(new ExpertModeBinding { HostName = "ESX1", UseExpertMode = true });
            management.StaticIpBindings.Add(new StaticIpBinding { HostName = "ESX1", StaticIp = IPAddress.Parse("10.0.0.50") });
            network.Compute(2, hosts);
            Assert.Equal(new[] { "10.0.0.50", "10.0.0.1" }, management.Ports.Select(p => p.ToString()));
        }

        [Fact]
        public void ValidateReportsTheFirstBrokenRuleWithItsGroup()
        {
            var network = Layout();
            Assert.Equal(NetValidationResult.Passed, network.Validate(2, out _));

            network.GetPortGroup("Mirror").Cidr = 30;
            Assert.Equal(NetValidationResult.NetworkOutOfRange, network.Validate(3, out var invalid));
            Assert.Equal("Mirror", ((VmPortGroup)invalid[0]).Name);

            // Target now sits inside Mirror's network; with two hosts Mirror's /30 is not
            // reported, and the overlap is reported against the later group, Target.
            network.GetPortGroup("Target").Network = IPAddress.Parse("10.1.0.0");
            Assert.Equal(NetValidationResult.NetworkOverlap, network.Validate(2, out invalid));
            Assert.Equal("Target", ((VmPortGroup)invalid[0]).Name);

            // Removing Target leaves no group of that type, and invalid then holds the missing
            // PortGroupType rather than a group.
            network.PortGroups.RemoveAt(2);
            Assert.Equal(NetValidationResult.NetworkTypeNotFound, network.Validate(2, out invalid));
            Assert.Equal(PortGroupType.Target, invalid[0]);

            network.GetPortGroup("Management").DefaultGateway = IPAddress.Parse("10.9.0.1");
            Assert.Equal(NetValidationResult.InvalidGateway, network.Validate(2, out _));
        }
    }
}
