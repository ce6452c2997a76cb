/*
 * Exercises the generated SPBM client the same way the SMS tests do. Each test gives
 * SoapListener.Call a canned urn:pbm reply and one client operation, then checks the SOAPAction
 * prefix, the request the client serialized and the values it read back. The local Call helper
 * only pins the client type to PbmPortTypeClient.
 */
namespace EvveVex.Tests.Spbm
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using spbmApi;
    using Xunit;

    public class PbmClientTests
    {
        static readonly XNamespace Pbm = "urn:pbm";

        static (T result, string action, System.Xml.Linq.XElement body) Call<T>(string replyBody, Func<PbmPortTypeClient, T> call) =>
            SoapListener.Call(replyBody, (binding, address) => new PbmPortTypeClient(binding, address), call);

        [Fact]
        public void RetrieveServiceContentSendsThisAndReadsProfileManager()
        {
            var (content, action, body) = Call(
                "<PbmRetrieveServiceContentResponse xmlns=\"urn:pbm\"><returnval><profileManager type=\"PbmProfileManager\">ProfileManager</profileManager></returnval></PbmRetrieveServiceContentResponse>",
                c => c.PbmRetrieveServiceContent(new ManagedObjectReference { type = "PbmServiceInstance", Value = "ServiceInstance" }));

            // Only the urn:pbm/ prefix is asserted, so whatever follows it in the action may
            // change without breaking the test.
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
            // Only the first returnval carries xsi:type. The test still expects both entries to
            // come back as profile ids with their uniqueId read.
            var (ids, action, body) = Call(
                "<PbmQueryProfileResponse xmlns=\"urn:pbm\"><returnval xsi:type=\"PbmProfileId\"><uniqueId>p-1</uniqueId></returnval><returnval><uniqueId>p-2</uniqueId></returnval></PbmQueryProfileResponse>",
                c => c.PbmQueryProfile(new ManagedObjectReference { type = "PbmProfileManager", Value = "ProfileManager" },
                    new PbmProfileResourceType { resourceType = "STORAGE" }, "REQUIREMENT"));

            Assert.StartsWith("\"urn:pbm/", action);
            Assert.Equal(Pbm + "PbmQueryProfile", body.Name);
            // Parameter order matters: the wrapped request must list _this, resourceType and
            // profileCategory in this order, each in the urn:pbm namespace.
            Assert.Equal(new[] { "_this", "resourceType", "profileCategory" }, body.Elements().Select(e => e.Name.LocalName));
            Assert.All(body.Elements(), e => Assert.Equal(Pbm, e.Name.Namespace));
            // The outer resourceType is the operation parameter and the inner one is the field of
            // PbmProfileResourceType, hence the double Element lookup.
            Assert.Equal("STORAGE", (string)body.Element(Pbm + "resourceType").Element(Pbm + "resourceType"));
            Assert.Equal("REQUIREMENT", (string)body.Element(Pbm + "profileCategory"));
            Assert.Equal(new[] { "p-1", "p-2" }, ids.Select(i => i.uniqueId));
        }
    }
}
