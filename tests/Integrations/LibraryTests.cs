/*
 * Unit tests for the integration library's helpers: server component names, GPT partition type
 * conversion, passwords, SecureString, enum descriptions, admin-share URIs, world wide names,
 * asynchronous MD5, IPv4 subnet arithmetic, and HostService's handling of MSI install return
 * codes. Each class stands alone. The only outside state they touch is a temporary file that is
 * deleted again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EvveVex.Integrations.Common.Core;
using EvveVex.Integrations.Common.Management;
using EvveVex.Integrations.Common.Net;
using Xunit;

namespace EvveVex.Tests.Integrations
{
    public class ServerComponentsTests
    {
        /// <summary>
        /// Names map both ways, including the components whose values used to collide; unknown names give Unknown.
        /// </summary>
        [Fact]
        public void NamesMapBothWays()
        {
            // The unique name uses a hyphen where the enum member has an underscore.
            Assert.Equal("NFS-Client", ServerComponents.GetUniqueName(ServerComponent.NFS_Client));
            // Lookup ignores case: the all-lowercase "volumeactivation" still resolves.
            Assert.Equal(ServerComponent.VolumeActivation, ServerComponents.GetComponent("volumeactivation"));
            Assert.Equal(ServerComponent.DeviceHealthAttestationService, ServerComponents.GetComponent("DeviceHealthAttestationService"));
            Assert.Equal(ServerComponent.Microsoft_Windows_Subsystem_Linux, ServerComponents.GetComponent("Microsoft-Windows-Subsystem-Linux"));
            // An unknown name gives Unknown rather than throwing. The reverse lookup of Unknown,
            // on the next line, throws instead.
            Assert.Equal(ServerComponent.Unknown, ServerComponents.GetComponent("No-Such-Feature"));
            Assert.Throws<ArgumentException>(() => ServerComponents.GetUniqueName(ServerComponent.Unknown));
        }
    }

    public class PartitionTypeConverterTests
    {
        [Fact]
        public void GptTypesMapToPartitionTypes()
        {
            Assert.Equal(PartitionType.Basic, PartitionTypeConverter.Convert(new Guid("ebd0a0a2-b9e5-4433-87c0-68b6b72699c7")));
            Assert.Equal(PartitionType.System, PartitionTypeConverter.Convert(new Guid("C12A7328-F81F-11D2-BA4B-00A0C93EC93B")));
            // A random GUID matches none of the known types and falls back to Unknown.
            Assert.Equal(PartitionType.Unknown, PartitionTypeConverter.Convert(Guid.NewGuid()));
        }
    }

    public class HelperTests
    {
        /// <summary>
        /// Only Datacenter carries a Description, so Standard checks GetDescription's fallback to
        /// the member name.
        /// </summary>
        private enum Edition { [Description("Datacenter Edition")] Datacenter, Standard }

        [Fact]
        public void HelpersWork()
        {
            // The counts add up to 7 of the 8 characters (3 lower, 2 upper, 2 digits), so exactly
            // one character is none of these kinds.
            var password = Helper.GeneratePassword();
            Assert.Equal(8, password.Length);
            Assert.Equal(3, password.Count(char.IsLower));
            Assert.Equal(2, password.Count(char.IsUpper));
            Assert.Equal(2, password.Count(char.IsDigit));

            // The round trip through SecureString must keep spaces and symbols unchanged.
            Assert.Equal("p@ss w0rd", "p@ss w0rd".ToSecureString().ToUnsecureString());
            Assert.Equal("Datacenter Edition", Edition.Datacenter.GetDescription());
            Assert.Equal("Standard", Edition.Standard.GetDescription());
            // The description lookup ignores case, as the lowercase argument shows.
            Assert.Equal(Edition.Datacenter, EnumAttributes.GetValueByDescription<Edition>("datacenter edition"));
            // A local file URI for C:\data\x.txt becomes the C$ admin share on host1.
            Assert.Equal("file://host1/C$/data/x.txt", new Uri("file:///C:/data/x.txt").ToAdminShare("host1").AbsoluteUri);
            // A non-file URI throws InvalidOperationException, here with no host passed.
            Assert.Throws<InvalidOperationException>(() => new Uri("http://host1/x").ToAdminShare());
            // Each byte is written as two lowercase hex digits joined by hyphens, so 0x00 still
            // gives "00".
            Assert.Equal("10-ab-00", WorldWideName.FormatName(new byte[] { 0x10, 0xAB, 0x00 }));
        }
    }

    public class IOServiceTests
    {
        [Fact]
        public async Task Md5OfFileIsLowerCaseHex()
        {
            var path = Path.GetTempFileName();
            try
            {
                // UTF8Encoding(false) writes no byte-order mark, so the file holds exactly the
                // three bytes of "abc" and the hash below applies.
                File.WriteAllText(path, "abc", new UTF8Encoding(false));
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", await IOService.GetMd5CheksumAsync(path, CancellationToken.None));
                // An already-cancelled token must end in OperationCanceledException or a subclass
                // such as TaskCanceledException, which is why ThrowsAnyAsync is used.
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => IOService.GetMd5CheksumAsync(path, new CancellationToken(true)));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    public class IPNetworkTests
    {
        [Fact]
        public void SubnetArithmetic()
        {
            var net = new IPNetwork(IPAddress.Parse("10.1.2.77"), 24);
            Assert.Equal(IPAddress.Parse("10.1.2.0"), net.Network);
            Assert.True(net.Contains(IPAddress.Parse("10.1.2.1"), true));
            Assert.False(net.Contains(IPAddress.Parse("10.1.2.255"), true));
            Assert.True(net.Contains(IPAddress.Parse("10.1.2.255"), false));
            Assert.False(net.Contains(IPAddress.Parse("10.1.3.1"), false));

            Assert.True(net.Overlap(new IPNetwork(IPAddress.Parse("10.1.0.0"), 16)));
            Assert.False(net.Overlap(new IPNetwork(IPAddress.Parse("10.1.3.0"), 24)));

            // 256 addresses in a /24, minus the network and broadcast addresses, gives 254.
            Assert.Equal(254, net.GetUsableCount(net.Network));
            Assert.Equal(new[] { "10.1.2.1", "10.1.2.2" }, net.GetUsableIPAddresses(net.Network).Take(2).Select(a => a.ToString()));
            // Starting at .253 yields only .253 and .254 and stops before the broadcast .255,
            // which matches the count of 2 on the next line.
            Assert.Equal(new[] { "10.1.2.253", "10.1.2.254" }, net.GetUsableIPAddresses(IPAddress.Parse("10.1.2.253")).Select(a => a.ToString()));
            Assert.Equal(2, net.GetUsableCount(IPAddress.Parse("10.1.2.253")));
            // A /30 has 4 addresses and 2 usable ones. A null start gives that full usable count.
            Assert.Equal(2, new IPNetwork(IPAddress.Parse("10.1.2.0"), 30).GetUsableCount(null));

            Assert.Equal(IPAddress.Parse("255.255.255.0"), IPNetwork.ToNetmask(24));
            Assert.Equal(IPAddress.Parse("255.255.255.252"), IPNetwork.ToNetmask(30));
            // Prefix 0 gives an all-zero mask.
            Assert.Equal(IPAddress.Parse("0.0.0.0"), IPNetwork.ToNetmask(0));
            // From the pair .30 and .9, the lower address .9 is returned, not the first element of
            // the array.
            Assert.Equal(IPAddress.Parse("10.1.2.9"), IPNetwork.GetNext(new[] { IPAddress.Parse("10.1.2.30"), IPAddress.Parse("10.1.2.9") }));
        }
    }
}

namespace EvveVex.Tests.Integrations
{
    using System.Collections.Generic;
    using EvveVex.Integrations.Common.Management;
    using Xunit;

    /// <summary>
    /// Checks that InstallMsiPackage treats some Win32_Product.Install return codes as success and
    /// lets others throw, using a HostService subclass whose method call always fails with a chosen
    /// code.
    /// </summary>
    public class HostServiceTests
    {
        /// <summary>
        /// Win32_Product.Install answers through InvokeMethod's return-code check; WMI itself does not run
        /// under Mono, so the host's answer is given here.
        /// </summary>
        private class InstallingHost : HostService
        {
            /// <summary>
            /// The return code that every InvokeMethod call reports.
            /// </summary>
            private readonly uint _returnValue;

            /// <summary>
            /// The cast on null picks the constructor overload that takes a NetworkCredential.
            /// </summary>
            public InstallingHost(uint returnValue) : base("host1", (System.Net.NetworkCredential)null) { _returnValue = returnValue; }

            /// <summary>
            /// Answers every type request with a new default instance.
            /// </summary>
            public override T GetType<T>() => new T();

            protected override IDictionary<string, object> InvokeMethod(ManagementEntity entity, string methodName, IDictionary<string, object> parameters)
            {
                Assert.Equal("Install", methodName);
                // Throws as a failed return-code check would, carrying _returnValue so
                // InstallMsiPackage can decide whether the code counts as success.
                throw new MethodReturnValueException(_returnValue, "Win32_Product", methodName);
            }
        }

        [Fact]
        public void MsiInstallNeedingARestartSucceeds()
        {
            // 3010 and 1641 must pass without an exception. 1603 must come back out with its
            // ReturnValue kept.
            new InstallingHost(3010).InstallMsiPackage(@"C:\x.msi", "", true);
            new InstallingHost(1641).InstallMsiPackage(@"C:\x.msi", "", true);
            Assert.Equal(1603u, Assert.Throws<MethodReturnValueException>(() => new InstallingHost(1603).InstallMsiPackage(@"C:\x.msi", "", true)).ReturnValue);
        }
    }
}
