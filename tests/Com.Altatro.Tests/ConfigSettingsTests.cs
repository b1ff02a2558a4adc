/*
 * Feeds hand-written altatroConfig XML to AltatroConfigHandler.Create and checks what it builds:
 * the factory chosen by activeID, an XmlException when activeID is absent or names no factory, and
 * which extensions are kept with which priority.
 */
using System.Linq;
using System.Xml;
using Com.Altatro.ConfigSettings;
using Xunit;

namespace Com.Altatro.Tests
{
    /// <summary>The altatroConfig section as the configuration system hands it to AltatroConfigHandler.</summary>
    public class ConfigSettingsTests
    {
        private static AltatroConfigManager Parse(string inner)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<altatroConfig>" + inner + "</altatroConfig>");
            // Parent and context are passed as null; the result is cast to AltatroConfigManager.
            return (AltatroConfigManager)new AltatroConfigHandler().Create(null, null, doc.DocumentElement);
        }

        [Fact]
        public void DalConfigPicksTheFactoryNamedByActiveID()
        {
            AltatroConfigManager config = Parse(
                "<dalConfig activeID='pg'>" +
                "<dbTaskFactory ID='other' type='System.Text.StringBuilder' />" +
                "<dbTaskFactory ID='pg' type='System.Collections.ArrayList' />" +
                "</dalConfig>");

            Assert.Equal("pg", config.DALConfig.ActiveName);
            Assert.Equal(typeof(System.Collections.ArrayList), config.DALConfig.DBTaskFactoryConfig.Type);
            // With no extensionConfig element, ExtensionConfig is null, not an empty list.
            Assert.Null(config.ExtensionConfig);
        }

        [Fact]
        public void DalConfigRefusesAnActiveIDWithoutFactory()
        {
            Assert.Throws<XmlException>(() => Parse(
                "<dalConfig activeID='missing'><dbTaskFactory ID='pg' type='System.Object' /></dalConfig>"));
            Assert.Throws<XmlException>(() => Parse("<dalConfig><dbTaskFactory ID='pg' type='System.Object' /></dalConfig>"));
        }

        [Fact]
        public void OnlyEnabledExtensionsAreReadWithTheirPriority()
        {
            AltatroConfigManager config = Parse(
                "<extensionConfig>" +
                "<extension enabled='true' priority='7' type='System.Object' />" +
                "<extension enabled='false' priority='8' type='System.String' />" +
                "<extension type='System.Int32' />" +
                "<extension enabled='true' type='System.Text.StringBuilder' />" +
                "</extensionConfig>");

            var list = config.ExtensionConfig.ExtensionFactoryConfigList;
            // Both enabled='false' and a missing enabled attribute are dropped, leaving Object
            // then StringBuilder in document order; a missing priority reads as 0.
            Assert.Equal(new[] { typeof(object), typeof(System.Text.StringBuilder) }, list.Select(c => c.FactoryType));
            Assert.Equal(new[] { 7, 0 }, list.Select(c => c.Priority));
        }
    }
}
