using System;
using System.Net;
using System.Threading;
using EvveVex.Executive;

namespace EvveVex.ClientProxies
{
    /// <summary>
    /// A proxy to a duplex service of a server. Whenever its connector connects, it opens its
    /// channel and subscribes the callbacks named in CallbacksToSubscribe; when the connector
    /// disconnects, the channel goes. The service's callbacks go to the callback object given, or
    /// to the proxy itself.
    /// </summary>
    public class DuplexProxyBase<TService, TCallback>
        where TService : class, IPublicService
        where TCallback : class
    {
        private static readonly TimeSpan ConnectTimeout = TimeSpan.FromMinutes(1);

        private readonly IProxyConnector mConnector;
        private readonly object mCallback;
        private readonly ManualResetEventSlim mOpened = new ManualResetEventSlim();
        private string[] mCallbacksToSubscribe = new string[0];
        private TService mService;

        /// <summary>
        /// Creates a proxy with a connector of its own, connected to the address.
        /// </summary>
        public DuplexProxyBase(string netAddress, NetworkCredential credential, bool customAuthentication)
            : this(new RegionConnector(customAuthentication))
        {
            ((RegionConnector)mConnector).ChangeAddress(netAddress, credential);
        }

        public DuplexProxyBase(IProxyConnector connector)
            : this(connector, null)
        {
        }

        public DuplexProxyBase(IProxyConnector connector, TCallback callback)
        {
            mConnector = connector;
            mCallback = (object)callback ?? this;
            connector.Connected += (sender, e) => Open();
            connector.Disconnected += (sender, e) => Close();
        }

        /// <summary>
        /// The channel to the service; null while not connected.
        /// </summary>
        public TService Service
        {
            get { return mService; }
        }

        /// <summary>
        /// The callbacks the proxy subscribes to; a change applies at once when connected.
        /// </summary>
        public string[] CallbacksToSubscribe
        {
            get { return mCallbacksToSubscribe; }
            set
            {
                mCallbacksToSubscribe = value ?? new string[0];
                mService?.Subscribe(mCallbacksToSubscribe);
            }
        }

        /// <summary>
        /// Blocks until the proxy's channel is open, for at most a minute.
        /// </summary>
        public void WaitConnect()
        {
            if (!mOpened.Wait(ConnectTimeout))
                throw new TimeoutException("Not connected to the " + typeof(TService).Name + " service.", mConnector.LastException);
        }

        private void Open()
        {
            var service = mConnector.CreateChannel<TService>(mCallback);
            service.Subscribe(mCallbacksToSubscribe);
            mService = service;
            mOpened.Set();
        }

        private void Close()
        {
            mOpened.Reset();
            mService = null;
        }
    }
}
