namespace EvveVex.Tests.Sms
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Text;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using EvveVex.Sms;
    using Xunit;

    public class SmsClientTests
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Sms = "urn:sms";
        static readonly ManagedObjectReference StorageManager = new ManagedObjectReference { type = "SmsStorageManager", Value = "StorageManager" };

        /// <summary>One call through SmsPortTypeClient to a one-shot listener on 127.0.0.1 answering with the given
        /// SOAP body; returns the result, the request's SOAPAction and its body element.</summary>
        static (T result, string action, XElement body) Call<T>(string replyBody, Func<SmsPortTypeClient, T> call)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/sms/sdk/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            try
            {
                string action = null;
                XElement body = null;
                var served = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    action = ctx.Request.Headers["SOAPAction"];
                    using (var r = new StreamReader(ctx.Request.InputStream))
                        body = XDocument.Parse(r.ReadToEnd()).Root.Element(Soap + "Body").Elements().Single();
                    var reply = Encoding.UTF8.GetBytes($"<s:Envelope xmlns:s=\"{Soap}\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:v=\"urn:vim25\"><s:Body>{replyBody}</s:Body></s:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                });
                var client = new SmsPortTypeClient(new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(20) }, new EndpointAddress(url));
                try
                {
                    var result = call(client);
                    Assert.True(served.Wait(5000));
                    return (result, action, body);
                }
                finally { client.Abort(); }
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void QuerySmsTaskInfoSendsThisAndReadsStateAndFault()
        {
            var (info, action, body) = Call(
                "<QuerySmsTaskInfoResponse xmlns=\"urn:sms\"><returnval><state>error</state><error>" +
                "<v:fault xsi:type=\"v:VmConfigFault\"/><v:localizedMessage>Provider unreachable</v:localizedMessage></error></returnval></QuerySmsTaskInfoResponse>",
                c => c.QuerySmsTaskInfo(new ManagedObjectReference { type = "SmsTask", Value = "SmsTask-7" }));

            Assert.Equal("\"urn:sms/6.0\"", action);
            Assert.Equal(Sms + "QuerySmsTaskInfo", body.Name);
            var me = body.Element(Sms + "_this");
            Assert.Equal("SmsTask", (string)me.Attribute("type"));
            Assert.Equal("SmsTask-7", me.Value);
            Assert.Equal("error", info.state);
            Assert.Equal("Provider unreachable", info.error.localizedMessage);
            Assert.IsType<VmConfigFault>(info.error.fault);
        }

        [Fact]
        public void QueryProviderSendsWrappedRequestAndReadsReferences()
        {
            var (providers, action, body) = Call(
                "<QueryProviderResponse xmlns=\"urn:sms\"><returnval type=\"VasaProvider\">vasa-1</returnval><returnval type=\"VasaProvider\">vasa-2</returnval></QueryProviderResponse>",
                c => c.QueryProvider(StorageManager));

            Assert.Equal("\"urn:sms/6.0\"", action);
            Assert.Equal(Sms + "QueryProvider", body.Name);
            Assert.Equal("StorageManager", (string)body.Element(Sms + "_this"));
            Assert.Equal(new[] { "vasa-1", "vasa-2" }, providers.Select(p => p.Value));
            Assert.All(providers, p => Assert.Equal("VasaProvider", p.type));
        }

        [Fact]
        public void RegisterProviderSendsVasaSpecAsDerivedType()
        {
            var (task, _, body) = Call(
                "<RegisterProvider_TaskResponse xmlns=\"urn:sms\"><returnval type=\"SmsTask\">SmsTask-8</returnval></RegisterProvider_TaskResponse>",
                c => c.RegisterProvider_Task(StorageManager, new VasaProviderSpec { name = "vp", url = "https://127.0.0.1/version.xml", username = "u", password = "p" }));

            var spec = body.Element(Sms + "providerSpec");
            var xsiType = (string)spec.Attribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "type");
            Assert.Equal("VasaProviderSpec", xsiType.Split(':').Last());
            Assert.Equal("https://127.0.0.1/version.xml", (string)spec.Element(Sms + "url"));
            Assert.Equal("SmsTask-8", task.Value);
        }
    }
}
