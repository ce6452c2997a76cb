using System;

namespace EvveVex.ClientProxies
{
    /// <summary>
    /// Connects proxies to a server's services: it says when it has connected (or re-connected to
    /// another server) and when it has disconnected, and opens the channels the proxies use.
    /// </summary>
    public interface IProxyConnector
    {
        /// <summary>
        /// Raised once the connector has a server's address; a handler that throws fails the connection.
        /// </summary>
        event EventHandler Connected;

        /// <summary>
        /// Raised once the connector has closed its channels.
        /// </summary>
        event EventHandler Disconnected;

        /// <summary>
        /// Why the last connection failed; null after a success.
        /// </summary>
        Exception LastException { get; }

        /// <summary>
        /// Opens a duplex channel to the service of the connected server; the callback object takes
        /// the service's callbacks.
        /// </summary>
        TService CreateChannel<TService>(object callback) where TService : class;
    }
}
