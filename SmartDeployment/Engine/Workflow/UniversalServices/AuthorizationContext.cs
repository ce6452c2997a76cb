using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EvveVex.SmartDeployment.Engine.Workflow.UniversalServices
{
    /// <summary>
    /// The authorization a service call is made with: a security token that travels in the call's
    /// message headers. Current belongs to the current operation context, so a token set inside an
    /// OperationContextScope goes with the calls made in that scope only.
    /// </summary>
    public class AuthorizationContext
    {
        private const string HeaderName = "SecurityToken";
        private const string HeaderNamespace = "urn:EvveVex.SmartDeployment:Authorization";

        public string SecurityToken { get; set; }

        /// <summary>
        /// The context of the current operation: the one set for the outgoing calls, else the one
        /// an incoming call came with; null when there is none.
        /// </summary>
        public static AuthorizationContext Current
        {
            get
            {
                var context = OperationContext.Current;
                var token = context == null ? null : Find(context.OutgoingMessageHeaders) ?? Find(context.IncomingMessageHeaders);
                return token == null ? null : new AuthorizationContext { SecurityToken = token };
            }
            set
            {
                var headers = OperationContext.Current.OutgoingMessageHeaders;
                headers.RemoveAll(HeaderName, HeaderNamespace);
                if (value != null)
                    headers.Add(MessageHeader.CreateHeader(HeaderName, HeaderNamespace, value.SecurityToken));
            }
        }

        private static string Find(MessageHeaders headers)
        {
            var index = headers == null ? -1 : headers.FindHeader(HeaderName, HeaderNamespace);
            return index < 0 ? null : headers.GetHeader<string>(index);
        }
    }
}
