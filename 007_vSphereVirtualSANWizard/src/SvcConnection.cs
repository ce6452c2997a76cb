/*
 * Opens and holds a vSphere session. Connect builds an HTTPS client for the vSphere API and
 * fetches the service content. It rejects servers whose API version is below a configured minimum,
 * logs in and keeps the session cookie. It then opens a storage management (SMS) client on the
 * same binding. Disconnect tries to log out and disposes the API client; the clients and service
 * content are shared state that Connect must fill before use. OptionSpec only stores the values of
 * one option.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using EvveVex.SmartDeployment.Engine.Common;
using Vim25Api;
using SmsPortTypeClient = EvveVex.Sms.SmsPortTypeClient;
using System.Security;

namespace vSphereVirtualSANWizard
{
    public class SvcConnection
    {
      
            public  const string CgiTicketTag = "vmware_cgi_ticket";
            /// <summary>
            /// Cookie name that Login looks for in the Set-Cookie header; the matching segment
            /// becomes SessionCookie.
            /// </summary>
            public  const string SessionTag = "vmware_soap_session";

            public VimPortTypeClient VimService { get; private set; }
            public SmsPortTypeClient SMSService { get; private set; }
            public ServiceContent ServiceContent { get; private set; }
            public  string SessionCookie { get; private set; }

            public void  Disconnect()
            {
                // Logout errors are swallowed so the client is still disposed and the references
                // cleared, even when the session has already ended or the server cannot be
                // reached.
                if (VimService != null)
                {
                    try
                    {
                        if (ServiceContent != null)
                        {
                            // Logout needs the session manager from ServiceContent, so without
                            // service content only the dispose runs.
                            VimService.Logout(ServiceContent.sessionManager);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        ((IDisposable)VimService).Dispose();
                        VimService = null;
                        ServiceContent = null;
                    }
                }
            }
        public void Connect(string url, string userName, string password)
        {
            if (VimService != null)
            {
                
                // Calling Connect on a connected instance first ends the previous session.
                Disconnect();                
            }
            // Enable TLS 1.1 and TLS 1.2 for servicepointmanager
            ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            VimService = InitVimService(url, TimeSpan.FromMinutes(5));
            // Fixed root reference that every vSphere API server exposes; RetrieveServiceContent
            // returns the session manager and about data used below.
            ManagedObjectReference _svcRef =
                new ManagedObjectReference
                {
                    type = "ServiceInstance",
                    Value = "ServiceInstance"
                };

            ServiceContent = VimService.RetrieveServiceContent(_svcRef);
            string lhostName = VimService.Endpoint.Address.Uri.Host;
            // Versions compare component by component: a server at "6.0" against a minimum of
            // "6.5" throws, while "6.7" passes. The check runs before Login, so credentials are
            // not sent to rejected servers.
            Version mCurvSphereApi = Version.Parse(ServiceContent.about.apiVersion);
            Version mMinvSphereApi = Version.Parse(Properties.Settings.Default.MinvSphereApiVersion);
            if (mCurvSphereApi < mMinvSphereApi)
            {
                String Msg = String.Format(Properties.Resources.vSphereApiNotSupported, lhostName, mCurvSphereApi);

                throw new Exception(Msg);
            }

            SessionCookie = Login(userName, password);
            // Takes the text after the first '=', so "vmware_soap_session=xyz" gives "xyz".
            string lsessionCookie = SessionCookie.Split('=')[1];
            // Replace changes every "/sdk" in the URL, so one ending in "/sdk" now ends in
            // "/sms/sdk".
            string tmpstr = url.Replace("/sdk", "/sms/sdk");
            EndpointAddress endpointAddress = new EndpointAddress(tmpstr);
            Log.LogInfo("Connecting to SMSServices " + tmpstr);
            // Reusing the API binding gives the SMS client the same HTTPS, cookie and timeout
            // settings.
            SMSService = new SmsPortTypeClient(VimService.Endpoint.Binding, endpointAddress);
            SMSService.Open();

            Log.LogInfo("Connecting to SMSServices " + tmpstr + " Done");

        }

        public VimPortTypeClient InitVimService(string url, TimeSpan sendTimeout)
        {
            // AllowCookies keeps the session cookie from Login on later calls through this client,
            // and the size limit at int.MaxValue lets large responses through.
            BasicHttpsBinding vimBinding = new BasicHttpsBinding
                                           {
                                               AllowCookies = true,
                                               MaxReceivedMessageSize = int.MaxValue,
                                               SendTimeout = sendTimeout
                                           };
            var vimEndPointUrl1 = new EndpointAddress(url);
            var vimClient = new VimPortTypeClient(vimBinding, vimEndPointUrl1);
            if (vimClient.ClientCredentials != null)
            {
                // When no certificate authentication object is set, a new one with default
                // settings is assigned before the channel opens.
                if (vimClient.ClientCredentials.ServiceCertificate.SslCertificateAuthentication == null)
                {
                    vimClient.ClientCredentials.ServiceCertificate.SslCertificateAuthentication =
                        new X509ServiceCertificateAuthentication();
                }
            }
            vimClient.Open();
            return vimClient;
        }
        private string Login(string userName, string password)
        {

                // The scope makes OperationContext.Current refer to this call, so the HTTP
                // response headers of Login can be read afterwards.
                using (new OperationContextScope(VimService.InnerChannel))
                {
                    VimService.Login(ServiceContent.sessionManager, userName, password, null);

                    var rp = (HttpResponseMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpResponseMessageProperty.Name];
                    string cookie = rp.Headers["Set-Cookie"];

                    // The header is split on ';' and the first segment containing the tag,
                    // ignoring case, is kept. For example, "vmware_soap_session=xyz; Path=/"
                    // yields "vmware_soap_session=xyz". First throws if no segment matches.
                    string lSessionCookie = cookie.Split(';').First(c => c.IndexOf(SessionTag, StringComparison.OrdinalIgnoreCase) != -1);

                    return lSessionCookie ;

                }
            
        }
    }

    

    // Stores information about each option
    public class OptionSpec
    {
        private string mOptionName;
        private int mOptionRequired;
        private string mOptionDesc;
        private string mOptionType;
        private string mOptionDefault; // Default value

        public OptionSpec(string optionName,
                   string optionType,
                   int optionRequired,
                   string optionDesc,
                   string optionDefault)
        {
            // Values are stored as passed, with no checks.
            mOptionName = optionName;
            mOptionType = optionType;
            mOptionRequired = optionRequired;
            mOptionDesc = optionDesc;
            mOptionDefault = optionDefault;
        }
    }

}
