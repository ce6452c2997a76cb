/*
 * Checks the generated SMS SOAP client through a real HTTP exchange on loopback. Each test gives
 * SoapListener.Call a canned reply body and a lambda that runs one client operation. It then
 * inspects three things: the SOAPAction header, the request element the client sent, and the
 * object the client read back from the reply. The local Call helper only fixes the client type,
 * building an SmsPortTypeClient from the binding and address that SoapListener supplies. Requests
 * are expected in the urn:sms namespace, with the managed object reference written as a _this
 * element that carries a type attribute.
 */
namespace EvveVex.Tests.Sms
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using EvveVex.Sms;
    using Xunit;

    public class SmsClientTests
    {
        /// <summary>
        /// Namespace that every request element is compared against; the canned replies declare it
        /// as their default xmlns so the client can read them.
        /// </summary>
        static readonly XNamespace Sms = "urn:sms";
        /// <summary>
        /// Reused as the _this argument of the storage-manager calls; its Value becomes the text of
        /// the _this element, as the QueryProvider test checks.
        /// </summary>
        static readonly ManagedObjectReference StorageManager = new ManagedObjectReference { type = "SmsStorageManager", Value = "StorageManager" };

        static (T result, string action, System.Xml.Linq.XElement body) Call<T>(string replyBody, Func<SmsPortTypeClient, T> call) =>
            SoapListener.Call(replyBody, (binding, address) => new SmsPortTypeClient(binding, address), call);

        [Fact]
        public void QuerySmsTaskInfoSendsThisAndReadsStateAndFault()
        {
            // The error element mixes the default urn:sms namespace with the v and xsi prefixes,
            // which SoapListener declares on the envelope. The xsi:type is what makes the client
            // build a VmConfigFault rather than a plain fault object.
            var (info, action, body) = Call(
                "<QuerySmsTaskInfoResponse xmlns=\"urn:sms\"><returnval><state>error</state><error>" +
                "<v:fault xsi:type=\"v:VmConfigFault\"/><v:localizedMessage>Provider unreachable</v:localizedMessage></error></returnval></QuerySmsTaskInfoResponse>",
                c => c.QuerySmsTaskInfo(new ManagedObjectReference { type = "SmsTask", Value = "SmsTask-7" }));

            // The SOAPAction header keeps its surrounding quotes, so the expected string contains
            // them too.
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
            // Two sibling returnval elements must come back as a two-element array in document
            // order, each keeping its type attribute.
            Assert.Equal(new[] { "vasa-1", "vasa-2" }, providers.Select(p => p.Value));
            Assert.All(providers, p => Assert.Equal("VasaProvider", p.type));
        }

        [Fact]
        public void RegisterProviderSendsVasaSpecAsDerivedType()
        {
            // The spec is passed as a VasaProviderSpec, and the test expects the serializer to
            // mark the providerSpec element with an xsi:type naming that type.
            var (task, _, body) = Call(
                "<RegisterProvider_TaskResponse xmlns=\"urn:sms\"><returnval type=\"SmsTask\">SmsTask-8</returnval></RegisterProvider_TaskResponse>",
                c => c.RegisterProvider_Task(StorageManager, new VasaProviderSpec { name = "vp", url = "https://127.0.0.1/version.xml", username = "u", password = "p" }));

            var spec = body.Element(Sms + "providerSpec");
            // The xsi:type value may carry any namespace prefix, so only the part after the last
            // colon is compared.
            var xsiType = (string)spec.Attribute(XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance") + "type");
            Assert.Equal("VasaProviderSpec", xsiType.Split(':').Last());
            Assert.Equal("https://127.0.0.1/version.xml", (string)spec.Element(Sms + "url"));
            Assert.Equal("SmsTask-8", task.Value);
        }
    }
}
