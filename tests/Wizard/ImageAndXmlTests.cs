/*
 * Checks three small helpers. IsoImageCreator writes the given bytes unchanged as autounattend.xml
 * at the image root. XmlSupport edits and reads elements by parent and child name, and
 * TelemetryStore refuses a blank path, then keeps the first store it creates.
 */
namespace EvveVex.Tests.Wizard
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using DiscUtils.Iso9660;
    using vSphereVirtualSANWizard;
    using vSphereVirtualSANWizard.Telemetry;
    using Xunit;

    public class ImageAndXmlTests
    {
        [Fact]
        public void AnswerFileIsoHoldsTheAnswerFileAtTheRoot()
        {
            var iso = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".iso");
            try
            {
                var data = Encoding.UTF8.GetBytes("<unattend>host1</unattend>");
                new IsoImageCreator().CreateAutoUnattendIso(data, iso);

                using (var fs = File.OpenRead(iso))
                using (var reader = new CDReader(fs, true))
                {
                    // ISO 9660 file names carry a version suffix after a semicolon, hence
                    // StartsWith rather than an exact match.
                    Assert.StartsWith("\\autounattend.xml", Assert.Single(reader.GetFiles("\\")));
                    using (var f = reader.OpenFile("autounattend.xml", FileMode.Open))
                    using (var ms = new MemoryStream())
                    {
                        f.CopyTo(ms);
                        Assert.Equal(data, ms.ToArray());
                    }
                }
            }
            finally
            {
                File.Delete(iso);
            }
        }

        [Fact]
        public void XmlSupportChangesOnlyUnderTheNamedParentAndReadsBeforeTheSlash()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<r><MetaData><Value>1</Value></MetaData><Other><Value>keep</Value></Other><Cpu><Count>4/8</Count></Cpu></r>");
            var xml = new XmlSupport();

            // Only the Value under MetaData changes; the Value under Other keeps its text.
            xml.ModifyKeyValueByName(doc, "Value", "MetaData", "2");

            Assert.Equal("2", doc.SelectSingleNode("/r/MetaData/Value").InnerText);
            Assert.Equal("keep", doc.SelectSingleNode("/r/Other/Value").InnerText);
            // GetKeyValueByName returns the text before the slash, so 4/8 gives 4; an unknown
            // parent gives null.
            Assert.Equal("4", xml.GetKeyValueByName(doc, "Cpu", "Count"));
            Assert.Null(xml.GetKeyValueByName(doc, "Missing", "Count"));
        }

        [Fact]
        public void TelemetryStoreNeedsAPathThenKeepsOneStore()
        {
            // A path of only whitespace is refused with InvalidOperationException.
            TelemetryStore.Path = " ";
            Assert.Throws<InvalidOperationException>(() => TelemetryStore.GetStore());

            TelemetryStore.Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            var store = TelemetryStore.GetStore();
            Assert.NotNull(store);
            // Changing the path after the first GetStore creates no new store; the same instance
            // comes back.
            TelemetryStore.Path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            Assert.Same(store, TelemetryStore.GetStore());
        }
    }
}
