using System;
using System.Net;
using EvveVex.Executive;
using EvveVex.SmartDeployment.Engine.Workflow.UniversalServices;


namespace EvveVex.NonEventingServiceAgent
{
	/// <summary>
	/// Base proxy to a duplex service that supports invocation with a security token.
	/// </summary>
	public class BaseServiceProxy<TService, TServiceCallback> : ClientProxies.DuplexProxyBase<TService, TServiceCallback>
		where TService : class, EvveVex.Executive.IPublicService
		where TServiceCallback : class
	{
		//---------------------------------------------------------
		#region Construction

		/// <summary>
		/// Creates instance of BaseServiceProxy with the provided address and credential.
		/// </summary>
		public BaseServiceProxy(string netAddress, NetworkCredential credential, bool customAuthentication)
			: base(netAddress, credential, customAuthentication) { }

		/// <summary>
		/// Creates instance of BaseServiceProxy with the provided service connector.
		/// </summary>
		public BaseServiceProxy(ClientProxies.IProxyConnector connector)
			: base(connector) { }

		/// <summary>
		/// Creates instance of BaseServiceProxy with the provided service connector and call-back object.
		/// </summary>
		public BaseServiceProxy(ClientProxies.IProxyConnector connector, TServiceCallback callback)
			: base(connector, callback) { }
		#endregion
		//---------------------------------------------------------
		#region Public methods

		/// <summary>
		/// Invokes the service method using the provided security token.
		/// </summary>
		/// <typeparam name="TResult">Invoked service method return type.</typeparam>
		/// <param name="token">Security token to use.</param>
		/// <param name="action">Delegate of the invoked service method.</param>
		/// <returns>The specified delegate's return value.</returns>
		public TResult InvokeWithToken<TResult>(string token, Func<TService, TResult> action)
		{
			// The scope attaches an operation context to the channel for this one call; the token
			// set inside it applies only until the scope is disposed.
			using (new System.ServiceModel.OperationContextScope(Service as System.ServiceModel.IContextChannel))
			{
				// Must be set after the scope is created so the token lands in the new context
				// rather than an outer one.
				AuthorizationContext.Current = new AuthorizationContext { SecurityToken = token };

				// The delegate runs inside the scope; if it throws, the scope is still disposed
				// and the token does not outlive the call.
				return action(Service);
			}
		}

		/// <summary>
		/// Invokes the service method/action using the provided security token.
		/// </summary>
		/// <param name="token">Security token to use.</param>
		/// <param name="action">Delegate of the invoked service method/action.</param>
		public void InvokeWithToken(string token, Action<TService> action)
		{
			// Same scoping as the generic overload, for service calls that return nothing.
			using (new System.ServiceModel.OperationContextScope(Service as System.ServiceModel.IContextChannel))
			{
				// Set after the scope is created so it applies to this call only.
				AuthorizationContext.Current = new AuthorizationContext { SecurityToken = token };

				action(Service);
			}
		}

		#endregion
	}
}
