namespace EvveVex.Tests.Spbm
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
    using spbmApi;
    using Xunit;

    public class PbmClientTests
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Pbm = "urn:pbm";

        /// <summary>Makes one call through PbmPortTypeClient to a one-shot listener on 127.0.0.1 that answers
        /// with the given SOAP body; returns the result, the request's SOAPAction and its body element.</summary>
        static (T result, string action, XElement body) Call<T>(string replyBody, Func<PbmPortTypeClient, T> call)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/pbm/";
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
                    var reply = Encoding.UTF8.GetBytes($"<s:Envelope xmlns:s=\"{Soap}\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><s:Body>{replyBody}</s:Body></s:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                });
                var client = new PbmPortTypeClient(new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(20) }, new EndpointAddress(url));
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
        public void RetrieveServiceContentSendsThisAndReadsProfileManager()
        {
            var (content, action, body) = Call(
                "<PbmRetrieveServiceContentResponse xmlns=\"urn:pbm\"><returnval><profileManager type=\"PbmProfileManager\">ProfileManager</profileManager></returnval></PbmRetrieveServiceContentResponse>",
                c => c.PbmRetrieveServiceContent(new ManagedObjectReference { type = "PbmServiceInstance", Value = "ServiceInstance" }));

            Assert.StartsWith("\"urn:pbm/", action);
            Assert.Equal(Pbm + "PbmRetrieveServiceContent", body.Name);
            var me = body.Element(Pbm + "_this");
            Assert.Equal("PbmServiceInstance", (string)me.Attribute("type"));
            Assert.Equal("ServiceInstance", me.Value);
            Assert.Equal("PbmProfileManager", content.profileManager.type);
            Assert.Equal("ProfileManager", content.profileManager.Value);
        }

        [Fact]
        public void QueryProfileSendsWrappedRequestAndReadsProfileIds()
        {
            var (ids, action, body) = Call(
                "<PbmQueryProfileResponse xmlns=\"urn:pbm\"><returnval xsi:type=\"PbmProfileId\"><uniqueId>p-1</uniqueId></returnval><returnval><uniqueId>p-2</uniqueId></returnval></PbmQueryProfileResponse>",
                c => c.PbmQueryProfile(new ManagedObjectReference { type = "PbmProfileManager", Value = "ProfileManager" },
                    new PbmProfileResourceType { resourceType = "STORAGE" }, "REQUIREMENT"));

            Assert.StartsWith("\"urn:pbm/", action);
            Assert.Equal(Pbm + "PbmQueryProfile", body.Name);
            Assert.Equal(new[] { "_this", "resourceType", "profileCategory" }, body.Elements().Select(e => e.Name.LocalName));
            Assert.All(body.Elements(), e => Assert.Equal(Pbm, e.Name.Namespace));
            Assert.Equal("STORAGE", (string)body.Element(Pbm + "resourceType").Element(Pbm + "resourceType"));
            Assert.Equal("REQUIREMENT", (string)body.Element(Pbm + "profileCategory"));
            Assert.Equal(new[] { "p-1", "p-2" }, ids.Select(i => i.uniqueId));
        }
    }
}
