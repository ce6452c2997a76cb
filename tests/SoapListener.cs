/*
 * Lets the proxy-client tests run a real SOAP exchange without an outside server. Listen reserves
 * a free loopback port and starts an HttpListener on its /sdk/ prefix. Call serves exactly one
 * request on a background task while the client call runs on the calling thread. The task records
 * the request's SOAPAction header and the single child of the SOAP Body, then wraps the given
 * reply body in an envelope and writes it back. Call returns only after the client call has
 * completed and the task has finished. It aborts the client and closes the listener in finally
 * blocks.
 */
namespace EvveVex.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using Xunit;

    /// <summary>A one-shot SOAP listener on 127.0.0.1 for the proxy clients' tests.</summary>
    public static class SoapListener
    {
        public static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Starts an HTTP listener on a free 127.0.0.1 port; url is its /sdk/ address.</summary>
        public static HttpListener Listen(out string url)
        {
            // Binding to port 0 lets the operating system choose a free port; the probe is stopped
            // at once so the HttpListener can take that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/sdk/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            return listener;
        }

        /// <summary>Makes one call through a client built for the listener's address, answering with the given
        /// SOAP body; returns the result, the request's SOAPAction and its body element.</summary>
        public static (T result, string action, XElement body) Call<TClient, T>(string replyBody,
            Func<Binding, EndpointAddress, TClient> makeClient, Func<TClient, T> call) where TClient : ICommunicationObject
        {
            var listener = Listen(out var url);
            try
            {
                string action = null;
                XElement body = null;
                var served = Task.Run(() =>
                {
                    // GetContext blocks until the client's request arrives, so it runs on a task
                    // started before the client call; otherwise the call would wait on a listener
                    // nobody is reading.
                    var ctx = listener.GetContext();
                    action = ctx.Request.Headers["SOAPAction"];
                    using (var r = new StreamReader(ctx.Request.InputStream))
                        body = XDocument.Parse(r.ReadToEnd()).Root.Element(Soap + "Body").Elements().Single();
                    // The envelope declares the xsi and v prefixes so reply bodies can use
                    // xsi:type and v: elements without declaring them. replyBody is pasted in as
                    // raw text, so it must be well-formed XML in those terms.
                    var reply = Encoding.UTF8.GetBytes($"<s:Envelope xmlns:s=\"{Soap}\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:v=\"urn:vim25\"><s:Body>{replyBody}</s:Body></s:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                });
                // The 20-second send timeout bounds how long the client waits when no answer
                // comes.
                var client = makeClient(new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(20) }, new EndpointAddress(url));
                try
                {
                    var result = call(client);
                    // Waiting for the task ensures action and body have been assigned before they
                    // are returned; a task still running after 5 seconds fails the test.
                    Assert.True(served.Wait(5000));
                    return (result, action, body);
                }
                finally { client.Abort(); }
            }
            finally { listener.Close(); }
        }
    }
}
