/*
 * Drives VimSoapService against an HTTP listener on loopback that answers four scripted SOAP
 * replies in order, one for each call the test makes. The server task records the cookie,
 * SOAPAction header and body of the first request and the body of the latest one. It reads each
 * request before writing its reply, so a call's captured values are set when the call returns. The
 * checks cover a plain return value, a fault sent with HTTP 500, a fault carried inside a 200
 * reply's faultDetail, and the method name sent for loading claim rules.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;
    using vSphereVirtualSANWizard;
    using Xunit;

    /// <summary>
    /// The host's internal SOAP calls (SATP rules), against a fake host on loopback.
    /// </summary>
    public class VimSoapServiceTests
    {
        private static string Envelope(string body) =>
            "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" + body + "</soap:Body></soap:Envelope>";

        [Fact]
        public void SendsSessionCookieReadsReturnValueAndBothFaultForms()
        {
            var listener = SoapListener.Listen(out var url);
            string cookie = null, action = null, request = null, last = null;
            // Order matters: the first reply answers RetrieveManagedMethodExecuter, the second and
            // third answer the two AddRoundRobinAluaRuleIops10 calls, and the fourth answers
            // LoadClaimRule.
            var replies = new (int, string)[]
            {
                (200, Envelope("<RetrieveManagedMethodExecuterResponse><returnval>ha-mme</returnval></RetrieveManagedMethodExecuterResponse>")),
                (500, Envelope("<soap:Fault><faultstring>Session is not authenticated</faultstring></soap:Fault>")),
                (200, Envelope("<ExecuteSoapResponse><returnval><faultDetail>&lt;d&gt;&lt;errMsg&gt;Duplicate rule&lt;/errMsg&gt;&lt;/d&gt;</faultDetail></returnval></ExecuteSoapResponse>")),
                (200, Envelope("<ExecuteSoapResponse><returnval>true</returnval></ExecuteSoapResponse>")),
            };
            // Runs on its own task because each service call blocks until its reply arrives.
            var server = Task.Run(() =>
            {
                foreach (var (status, body) in replies)
                {
                    var ctx = listener.GetContext();
                    if (request == null)
                    {
                        cookie = ctx.Request.Cookies["vmware_soap_session"]?.Value;
                        action = ctx.Request.Headers["SOAPAction"];
                        request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    }
                    else
                        last = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "text/xml";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // The cookie string is given with quotes, and the listener is expected to see the
                // value abc without them.
                var service = new VimSoapService("vmware_soap_session=\"abc\"", url);

                Assert.Equal("ha-mme", service.RetrieveManagedMethodExecuter("host-12"));
                Assert.Equal("abc", cookie);
                Assert.Equal("\"urn:internalvim25/5.0\"", action);
                Assert.Contains(">host-12</_this>", request);

                // An HTTP 500 reply with a soap:Fault is expected as a plain Exception whose
                // message is the faultstring, with the WebException kept inside.
                var ex = Assert.Throws<Exception>(() => service.AddRoundRobinAluaRuleIops10("ha-mme"));
                Assert.Equal("Session is not authenticated", ex.Message);
                Assert.IsType<WebException>(ex.InnerException);

                // A 200 reply whose returnval holds an escaped faultDetail is expected as an
                // InvalidOperationException carrying the errMsg text.
                Assert.Equal("Duplicate rule", Assert.Throws<InvalidOperationException>(() => service.AddRoundRobinAluaRuleIops10("ha-mme")).Message);

                // Loading the claim rules sends the load command, not a rule's removal.
                Assert.Equal("true", service.LoadClaimRule("ha-mme"));
                Assert.Contains(">vim.EsxCLI.storage.core.claimrule.load</method>", last);
                // All four replies must have been served within ten seconds.
                Assert.True(server.Wait(10000));
            }
            finally
            {
                // Closed even when an assertion fails, so the listener does not stay bound.
                listener.Close();
            }
        }
    }
}
