/*
 * Base of the storage provider templates. ConnectVim logs in to vCenter's vim25 API and hands the
 * session cookie to the SMS endpoint. It then fills RegisteredProviders from SMS and logs out
 * again, even when the query fails. Distribute and Install reach the host that NodeHost derives
 * from an action's Tag. Install adds the installer properties that the derived templates supply.
 * Steps that read RegisteredProviders must run after ConnectVim.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using EvveVex.Sms;
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Templates.Helpers;
using Vim25Api;
using SmsReference = EvveVex.Sms.ManagedObjectReference;
using VimReference = Vim25Api.ManagedObjectReference;

namespace EvveVex.SmartDeployment.Templates.VasaProvider
{
    /// <summary>
    /// The storage provider's templates: ConnectVim logs in to vCenter and lists the storage providers
    /// registered with its storage monitoring service (SMS); Distribute and Install copy and run the
    /// provider's installer on the node an action is tagged with.
    /// </summary>
    public abstract class VasaProviderBaseTemplate<T> : MetaConfigurationTemplate<T>
        where T : VasaProviderBaseConfiguration<T>, new()
    {
        /// <summary>
        /// Pairs of method name and caption; the names match the Distribute and Install methods
        /// registered in SetMethods.
        /// </summary>
        protected static readonly (string, string)[] NodeActions =
        {
            ("Distribute", "Copy the installer"),
            ("Install", "Run the installer")
        };

        /// <summary>
        /// The storage providers vCenter has registered, as ConnectVim found them.
        /// </summary>
        protected List<VasaProviderInfo> RegisteredProviders { get; } = new List<VasaProviderInfo>();

        /// <summary>
        /// Null when NodeConnection is unset; it is used for both copying and running the
        /// installer.
        /// </summary>
        protected NetworkCredential Credential => Configuration.NodeConnection?.Credential;

        public override void SetMethods()
        {
            SetMethod("ConnectVim", ConnectVim);
            SetMethod("Distribute", (parent, e) => RemoteInstaller.Distribute(parent, NodeHost(parent.Tag), Credential, Configuration.InstallerPath));
            SetMethod("Install", (parent, e) => RemoteInstaller.Install(parent, NodeHost(parent.Tag), Credential, Configuration.InstallerPath, InstallerProperties()));
        }

        /// <summary>
        /// The host of the node an action is tagged with.
        /// </summary>
        protected abstract string NodeHost(string tag);

        protected abstract string[] InstallerProperties();

        private OperationActionResult ConnectVim(OperationAction parent, ActionResultArguments e)
        {
            var host = Configuration.VimConnection.Host;
            var url = host.Contains("://") ? host : $"https://{host}/sdk";
            // Cookies must be enabled to hold the session cookie the login sets. The large message
            // size lets big SOAP replies through.
            var binding = new BasicHttpsBinding { AllowCookies = true, MaxReceivedMessageSize = int.MaxValue };
            using (var vim = new VimPortTypeClient(binding, new EndpointAddress(url)))
            {
                var content = vim.RetrieveServiceContent(new VimReference { type = "ServiceInstance", Value = "ServiceInstance" });
                var credential = Configuration.VimConnection.Credential;
                vim.Login(content.sessionManager, credential.UserName, credential.Password, null);
                try
                {
                    var smsUrl = url.Replace("/sdk", "/sms/sdk");
                    using (var sms = new SmsPortTypeClient(binding, new EndpointAddress(smsUrl)))
                    {
                        // The SMS service takes the vim25 session's cookie.
                        var cookies = vim.InnerChannel.GetProperty<IHttpCookieContainerManager>().CookieContainer.GetCookies(new System.Uri(url));
                        // The session cookies taken from the vim25 channel are added to the SMS
                        // channel's cookie container under the SMS URL.
                        sms.InnerChannel.GetProperty<IHttpCookieContainerManager>().CookieContainer.Add(new System.Uri(smsUrl), cookies);
                        var manager = sms.QueryStorageManager(new SmsReference { type = "SmsServiceInstance", Value = "ServiceInstance" });
                        // Cleared first, so running ConnectVim again does not duplicate providers.
                        RegisteredProviders.Clear();
                        // A null provider list counts as empty. OfType drops null results and any
                        // info that is not a VasaProviderInfo.
                        RegisteredProviders.AddRange((sms.QueryProvider(manager) ?? new SmsReference[0]).Select(p => sms.QueryProviderInfo(p)).OfType<VasaProviderInfo>());
                    }
                }
                finally
                {
                    // In finally, so the vCenter session ends even when the SMS queries throw.
                    vim.Logout(content.sessionManager);
                }
            }
            parent.Details = $"{RegisteredProviders.Count} storage providers registered.";
            return OperationActionResult.Success;
        }
    }
}
