using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Engine.Model.Depot;
using EvveVex.SmartDeployment.Extensions.Controllers;
using EvveVex.SmartDeployment.Extensions.Selection;
using EvveVex.SmartDeployment.Templates.BaseOs;
using EvveVex.SmartDeployment.Templates.Config;
using EvveVex.SmartDeployment.Templates.HostIntegration;
using EvveVex.SmartDeployment.Templates.SMP;
using EvveVex.SmartDeployment.Templates.SSV.HAPairAdd;
using EvveVex.SmartDeployment.Templates.VasaProvider;

namespace EvveVex.Tests.SmartDeployment
{
    /// <summary>
    /// A depot of one template, which the unattended tests select as the program selects its templates.
    /// </summary>
    public class UnattendedDepot : TemplateDepot
    {
        private readonly TemplateMetadata[] _templates;

        public UnattendedDepot(Type type)
        {
            _templates = new[] { new TemplateMetadata { Type = type, Title = type.Name } };
        }

        public override TemplateMetadata[] Templates => _templates;

        public override TemplateMetadata SelectionTemplate => new TemplateMetadata { Type = typeof(VimSelectionTemplate) };

        public override void ResetAvailability()
        {
            foreach (var t in _templates) t.Enabled = true;
        }

        public static EngineController Select<TTemplate>()
        {
            return Engines.Select(new UnattendedDepot(typeof(TTemplate)), 0);
        }

        /// <summary>
        /// The XML text in a file of its own.
        /// </summary>
        public static string File(string xml)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            System.IO.File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// A local program with a product version, standing for an installer.
        /// </summary>
        public static string Installer => Compiled.Value;

        private static readonly Lazy<string> Compiled = new Lazy<string>(() =>
        {
            var installer = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "setup.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(installer));
            new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = installer, GenerateExecutable = true },
                "[assembly: System.Reflection.AssemblyInformationalVersion(\"10.0.7.2\")] class Setup { static void Main() { } }");
            return installer;
        });
    }

    /// <summary>
    /// Records the methods that reach a host, by name and host, instead of running them.
    /// </summary>
    internal static class Recorder
    {
        public static void Replace(TemplateBase template, List<string> ran, Func<OperationAction, string> host, params string[] names)
        {
            foreach (var name in names)
            {
                template.SetMethod(name, (parent, e) =>
                {
                    lock (ran) ran.Add($"{name} {host(parent)}");
                    return OperationActionResult.Success;
                });
            }
        }
    }

    /// <summary>
    /// A server added to a group, with the server's own work recorded: the group's part runs
    /// against the storage service.
    /// </summary>
    public class HAPairAddTestTemplate : HAPairAddTemplate
    {
        public readonly List<string> Ran = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            Recorder.Replace(this, Ran, Host, "ValidateServer", "ConfigureNetwork", "Install", "SetPassword", "SetPortRoles");
        }

        protected override void ReadNetwork(int index)
        {
            Ran.Add("ReadNetwork " + Host(index));
            Configuration.NicConfiguration[index] = new[] { new NicConfiguration { DeviceId = "7", PhysicalName = "Ethernet 2", AllowDhcpChange = true, DhcpEnabled = true } };
        }
    }

    /// <summary>
    /// The host integration kit, with the hosts' own work recorded; the install of a host named
    /// "localhost" fails at its first action. The server groups' part runs against the storage service.
    /// </summary>
    public class HostIntegrationTestTemplate : HostIntegrationTemplate
    {
        public readonly List<string> Ran = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            foreach (var name in new[] { "Certificate", "Distribute", "Run", "Hotfixes", "Reboot" })
            {
                SetHostWork(name, host =>
                {
                    lock (Ran) Ran.Add($"{name} {host.Host}");
                    return name == "Certificate" && host.Host == "localhost" ? throw new InvalidOperationException("No answer.") : "Done.";
                });
            }
        }

        protected override string StartInitiator(StorableHostIntegrationData host)
        {
            return "iqn.1991-05.com.microsoft:" + host.Host;
        }

        protected override void ConnectTargets(StorableHostIntegrationData host, string[] portals)
        {
            lock (Ran) Ran.Add($"ConnectTargets {host.Host} {string.Join(" ", portals)}");
        }
    }

    /// <summary>
    /// A storage array registered with a provider, whose node's check is recorded.
    /// </summary>
    public class SmpStorageArrayTestTemplate : SmpStorageArrayTemplate
    {
        public readonly List<string> Ran = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            Recorder.Replace(this, Ran, action => Configuration.NodeConnection.Host, "ValidateNode");
        }
    }

    /// <summary>
    /// One more node of the storage provider, with vCenter's answer (the provider registered at
    /// ssv2) and the node's installation recorded; the group is read through the storage service.
    /// </summary>
    public class VasaProviderNodeTestTemplate : VasaProviderNodeTemplate
    {
        public readonly List<string> Ran = new List<string>();

        public override void SetMethods()
        {
            base.SetMethods();
            SetMethod("ConnectVim", (parent, e) =>
            {
                Ran.Add("ConnectVim " + Configuration.VimConnection.Host);
                RegisteredProviders.Add(new EvveVex.Sms.VasaProviderInfo { uid = "vasa-1", url = "https://ssv2:8443/version.xml" });
                return OperationActionResult.Success;
            });
            Recorder.Replace(this, Ran, action => NodeHost(action.Tag) + " " + string.Join(" ", InstallerProperties()), "Distribute", "Install");
        }
    }
}
