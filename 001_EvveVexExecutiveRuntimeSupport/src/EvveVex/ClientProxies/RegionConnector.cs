using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;

namespace EvveVex.ClientProxies
{
    /// <summary>
    /// Connects proxies to the services of one server of a region (a server group). ChangeAddress
    /// connects, or re-connects to another server, and every proxy sharing the connector follows.
    /// Services are reached over net.tcp with the caller's Windows credential, at
    /// net.tcp://host:port/ContractName; the port is DefaultPort unless the address gives one
    /// ("host:port").
    /// </summary>
    public class RegionConnector : IProxyConnector
    {
        /// <summary>
        /// The port the services listen on.
        /// </summary>
        public const int DefaultPort = 8730;

        /// <summary>
        /// The message headers that carry the user name and password to a service that checks the
        /// credential itself (custom authentication).
        /// </summary>
        public const string CredentialHeaderNamespace = "urn:EvveVex.ClientProxies:Credential";
        public const string UserNameHeader = "UserName";
        public const string PasswordHeader = "Password";

        /// <summary>
        /// Mono's net.tcp carries no Windows credential; there the credential goes in the headers,
        /// as with custom authentication.
        /// </summary>
        private static readonly bool WindowsCredentialCarried = Type.GetType("Mono.Runtime") == null;

        private readonly bool mCustomAuthentication;
        private readonly List<ICommunicationObject> mFactories = new List<ICommunicationObject>();
        private string mAddress;
        private NetworkCredential mCredential;

        /// <summary>
        /// Creates a connector; with custom authentication the service checks the user name and
        /// password itself, else Windows does.
        /// </summary>
        public RegionConnector(bool customAuthentication)
        {
            mCustomAuthentication = customAuthentication;
        }

        public event EventHandler Connected;

        public event EventHandler Disconnected;

        public Exception LastException { get; private set; }

        /// <summary>
        /// The binding of the services: net.tcp, secured by Windows.
        /// </summary>
        public static Binding CreateBinding()
        {
            return new NetTcpBinding(SecurityMode.Transport);
        }

        /// <summary>
        /// The address of a service contract on the server at netAddress ("host" or "host:port").
        /// </summary>
        public static Uri ServiceAddress(string netAddress, Type contract)
        {
            var uri = new Uri("net.tcp://" + netAddress);
            return new UriBuilder("net.tcp", uri.Host, uri.IsDefaultPort ? DefaultPort : uri.Port, contract.Name).Uri;
        }

        /// <summary>
        /// Connects to the server at the address with the credential, dropping any earlier
        /// connection; false, with LastException set, when the server can't be reached or refuses.
        /// </summary>
        public bool ChangeAddress(string netAddress, NetworkCredential credential)
        {
            Disconnect();
            try
            {
                mAddress = netAddress;
                mCredential = credential;
                Connected?.Invoke(this, EventArgs.Empty);
                LastException = null;
                return true;
            }
            catch (Exception ex)
            {
                LastException = ex;
                Disconnect();
                return false;
            }
        }

        /// <summary>
        /// Closes every channel opened through the connector.
        /// </summary>
        public void Disconnect()
        {
            lock (mFactories)
            {
                // Aborted, not closed: Mono's net.tcp never completes the closing handshake.
                mFactories.ForEach(f => f.Abort());
                mFactories.Clear();
            }
            if (mAddress != null)
            {
                mAddress = null;
                Disconnected?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <remarks>
        /// Mono's net.tcp listener now and then loses a connection it has accepted, and Mono's client then waits for
        /// the answer to the channel's opening for ever: under Mono an opening that is not answered in 5 s, or whose
        /// connection is reset, is tried again on a new connection, three times in all.
        /// </remarks>
        public TService CreateChannel<TService>(object callback) where TService : class
        {
            if (mAddress == null)
                throw new InvalidOperationException("The connector is not connected.");

            for (var attempt = 1; ; attempt++)
            {
                var factory = new DuplexChannelFactory<TService>(new InstanceContext(callback), CreateBinding(),
                    new EndpointAddress(ServiceAddress(mAddress, typeof(TService))));
                if (mCredential != null)
                    factory.Credentials.Windows.ClientCredential = mCredential;
                if (mCustomAuthentication || !WindowsCredentialCarried)
                    factory.Endpoint.Behaviors.Add(new CredentialHeaders(mCredential));
                lock (mFactories)
                    mFactories.Add(factory);

                var channel = factory.CreateChannel();
                if (WindowsCredentialCarried)
                {
                    ((ICommunicationObject)channel).Open();
                    return channel;
                }
                var opening = Task.Run(() => ((ICommunicationObject)channel).Open());
                try
                {
                    if (opening.Wait(TimeSpan.FromSeconds(5)))
                        return channel;
                }
                catch (AggregateException e) when (attempt == 3)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                catch (AggregateException)
                {
                    // The connection was reset: tried again.
                }
                factory.Abort();
                if (attempt == 3)
                    throw new TimeoutException($"The service at {factory.Endpoint.Address} did not answer.");
            }
        }

        /// <summary>
        /// Adds the credential headers to every call.
        /// </summary>
        private class CredentialHeaders : IEndpointBehavior, IClientMessageInspector
        {
            private readonly NetworkCredential mCredential;

            public CredentialHeaders(NetworkCredential credential)
            {
                mCredential = credential ?? new NetworkCredential();
            }

            public object BeforeSendRequest(ref Message request, IClientChannel channel)
            {
                var user = string.IsNullOrEmpty(mCredential.Domain) ? mCredential.UserName : mCredential.Domain + "\\" + mCredential.UserName;
                request.Headers.Add(MessageHeader.CreateHeader(UserNameHeader, CredentialHeaderNamespace, user));
                request.Headers.Add(MessageHeader.CreateHeader(PasswordHeader, CredentialHeaderNamespace, mCredential.Password));
                return null;
            }

            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
            {
                clientRuntime.MessageInspectors.Add(this);
            }

            public void AfterReceiveReply(ref Message reply, object correlationState) { }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

            public void Validate(ServiceEndpoint endpoint) { }
        }
    }
}
