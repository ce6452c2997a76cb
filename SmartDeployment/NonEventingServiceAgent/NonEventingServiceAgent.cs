using System.Net;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Engine.Workflow.UniversalServices;


namespace EvveVex.NonEventingServiceAgent
{
	/// <summary>
	/// Agent for the non-eventing RALNEZO serviceproxy client.
	/// </summary>
	public class NonEventingServiceAgent
	{
		//---------------------------------------------------------
		#region Private variables

		/// <summary>
		/// Connector instance to connect to the region service
		/// </summary>
		private readonly ClientProxies.RegionConnector mConnector;

		/// <summary>
		/// ServiceProxy to RALNEZO
		/// </summary>
		private readonly NonEventingServiceProxy mProxy;

		/// <summary>
		/// Cleared at the start of every connect attempt, so a failed reconnect reports not
		/// connected.
		/// </summary>
		private bool mConnected;
		#endregion
		//---------------------------------------------------------
		#region UI Properties

		/// <summary>
		/// Flag indicating whether the SAN is connected.
		/// </summary>
		public bool Connected
		{
			// Disconnect does not clear this flag, so it still reads true after Disconnect until
			// the next connect attempt.
			get { return this.mConnected; }
		}

		/// <summary>
		/// Returns the EvveVex SANsymphony storage service.
		/// </summary>
		public IStorageServices Service { get { return mProxy.Service; } }

		#endregion
		//---------------------------------------------------------
		#region Construction

		/// <summary>
		/// Creates new instance of ServiceAgent.
		/// </summary>
		public NonEventingServiceAgent()
		{
			// The false argument is passed through as given; this agent takes no event callbacks.
			mConnector = new ClientProxies.RegionConnector(false);
			// The proxy shares this connector, so a later ChangeAddress also redirects the proxy.
			mProxy = new NonEventingServiceProxy(mConnector);
		}

		#endregion
		//---------------------------------------------------------
		#region Public Methods

		/// <summary>
		/// Connect to a specified SAN server
		/// </summary>
		/// <param name="netAddress">RALNEZO Server IP Address to connect to</param>
		/// <param name="credential">Username and password of the RALNEZO server to connect to</param>
		public void ConnectToServer(string netAddress, NetworkCredential credential)
		{
			// Reset first so an exception from either step below leaves the flag false.
			mConnected = false;

			// On failure, the connector's last exception text is rethrown; if there is none, the
			// message is empty.
			if (!mConnector.ChangeAddress(netAddress, credential))
				throw new System.Exception(mConnector.LastException?.TranslateMessage());

			// Blocks until the proxy is connected; the flag is only set once this returns.
			mProxy.WaitConnect();

			// Reached only when both the address change and the wait succeeded.
			mConnected = true;
		}

		/// <summary>
		/// Disconnect from the server
		/// </summary>
		public void Disconnect()
		{
			// Only the connector is disconnected; the Connected flag is left as it was.
			mConnector.Disconnect();
		}

		#endregion
	}
}
