using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using EvveVex.SmartDeployment.Engine.Common.Validation;
using EvveVex.SmartDeployment.Engine.Model.Config;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.Helpers;

namespace EvveVex.SmartDeployment.Templates.BaseOs
{
    /// <summary>
    /// The configuration of the storage-server deployments (HA pair, hyper-converged node, added
    /// server, virtual disk): one or two Windows servers, index 0 and 1 in the per-server arrays,
    /// reached as the caller, which get the software, the RalnezoAdmin account and roles on their
    /// ports. Validate reports each issue under the tag the controllers check per step.
    /// </summary>
    public class Configuration : ConfigurationBase, IWithValidation, IProductSpecificConfiguration
    {
        /// <summary>
        /// The Windows account the storage service is run and reached with.
        /// </summary>
        public const string RalnezoAdminUserName = "RalnezoAdmin";

        public string ProductType { get; set; }

        public bool EulaAccepted { get; set; }

        public string RalnezoAdminPassword { get; set; }

        /// <summary>
        /// The server deployed first.
        /// </summary>
        public StorableConnectionData Server1 { get; set; }

        /// <summary>
        /// The second server of a pair, or the server of the group a server joins.
        /// </summary>
        public StorableConnectionData Server2 { get; set; }

        /// <summary>
        /// The installer of each server.
        /// </summary>
        public string[] SSVPath { get; } = new string[2];

        /// <summary>
        /// Whether a server gets the virtualization components only.
        /// </summary>
        public bool[] VirtualizationOnly { get; } = new bool[2];

        /// <summary>
        /// The cache of each server in GB, in text.
        /// </summary>
        public string[] CacheSize { get; } = new string[2];

        /// <summary>
        /// The joining server's iSCSI ports do not log in to the group's targets by themselves.
        /// </summary>
        public bool DisableAutoLogin { get; set; }

        public VirtualDiskSettings VD { get; } = new VirtualDiskSettings();

        /// <summary>
        /// Each server's network adapters, as the networking step found them.
        /// </summary>
        public NicConfiguration[][] NicConfiguration { get; } = { new NicConfiguration[0], new NicConfiguration[0] };

        /// <summary>
        /// Each server's fibre channel ports, as the networking step found them.
        /// </summary>
        public FcConfiguration[][] FcConfiguration { get; } = { new FcConfiguration[0], new FcConfiguration[0] };

        /// <summary>
        /// The account that reaches the storage service of the servers once they run it.
        /// </summary>
        public NetworkCredential RalnezoAdminCredential => new NetworkCredential(RalnezoAdminUserName, RalnezoAdminPassword);

        public IEnumerable<ValidationResult> Validate()
        {
            if (string.IsNullOrWhiteSpace(Server1?.Host))
                yield return new ValidationResult("Server1", "Enter the name of the server.");
            if (string.IsNullOrWhiteSpace(Server2?.Host))
                yield return new ValidationResult("Server2", "Enter the name of the second server.");
            else if (string.Equals(Server1?.Host, Server2.Host, System.StringComparison.OrdinalIgnoreCase))
                yield return new ValidationResult("Server2", $"The second server must not be '{Server2.Host}' again.");
            foreach (var result in ConfigurationChecks.Eula(EulaAccepted))
                yield return result;
            if (!Validator.CheckPassword(RalnezoAdminPassword, out var message))
                yield return new ValidationResult("Password", message);

            for (var i = 0; i < 2; i++)
            {
                if (string.IsNullOrWhiteSpace(SSVPath[i]) || !File.Exists(SSVPath[i]))
                    yield return new ValidationResult($"SSVPath_{i}", $"The installer '{SSVPath[i]}' does not exist.");
                if (!uint.TryParse(CacheSize[i] ?? "0", out _))
                    yield return new ValidationResult($"CacheSize_{i}", $"The cache size '{CacheSize[i]}' is not a number of GB.");
                if (!NicConfiguration[i].Any(n => n.IsMirror || n.IsFrontEnd) && !FcConfiguration[i].Any(f => f.IsMirror || f.IsFrontEnd))
                    yield return new ValidationResult($"PortRoles_{i}", "No port of the server mirrors or serves hosts.");

                for (var j = 0; j < NicConfiguration[i].Length; j++)
                {
                    var nic = NicConfiguration[i][j];
                    if (nic.DhcpEnabled)
                        continue;
                    if (!IsAddress(nic.Ip, false))
                        yield return new ValidationResult($"IP_{i}_{j}", $"'{nic.Ip}' of {nic.PhysicalName} is not an IPv4 address.");
                    if (!IsAddress(nic.Mask, false))
                        yield return new ValidationResult($"Mask_{i}_{j}", $"'{nic.Mask}' of {nic.PhysicalName} is not a subnet mask.");
                    if (!IsAddress(nic.Dns, true))
                        yield return new ValidationResult($"Dns_{i}_{j}", $"'{nic.Dns}' of {nic.PhysicalName} is not an IPv4 address.");
                    if (!IsAddress(nic.Gateway, true))
                        yield return new ValidationResult($"Gateway_{i}_{j}", $"'{nic.Gateway}' of {nic.PhysicalName} is not an IPv4 address.");
                }
            }

            if (string.IsNullOrWhiteSpace(VD.StorageDiskName))
                yield return new ValidationResult("StorageDiskName", "Enter the name of the virtual disk.");
            if (!uint.TryParse(VD.StorageDiskSize, out var size) || size == 0)
                yield return new ValidationResult("StorageDiskSize", $"The size '{VD.StorageDiskSize}' is not a number of GB.");
        }

        private static bool IsAddress(string text, bool mayBeEmpty)
        {
            return string.IsNullOrEmpty(text) ? mayBeEmpty
                : IPAddress.TryParse(text, out var address) && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && text.Count(c => c == '.') == 3;
        }
    }
}
