/*
 * Holds the parsed altatroConfig section, which has three optional parts: data access, extensions
 * and uploads. The configuration handler passes the section node to CreateInstance. CreateInstance
 * looks up each child element by name and hands it to that part's own CreateInstance. The static
 * Context property reads the built object back through the configuration system. Once built, the
 * object exposes its parts read-only.
 */
using System.Xml;

namespace Com.Altatro.ConfigSettings
{
    public class AltatroConfigManager
    {
        private DALConfig m_dalConfig = null;
        private ExtensionConfig m_extensionConfig = null;
        private UpfileConfig m_upfileConfig = null;

        internal AltatroConfigManager()
        {
        }

        public DALConfig DALConfig
        {
            get
            {
                return m_dalConfig;
            }
        }

        public ExtensionConfig ExtensionConfig
        {
            get
            {
                return m_extensionConfig;
            }
        }

        public UpfileConfig UpfileConfig
        {
            get
            {
                return m_upfileConfig;
            }
        }

        /// <summary>
        /// A missing child element leaves its property null. A child that is present but malformed
        /// throws from its part's parser, which aborts the whole section.
        /// </summary>
        internal static AltatroConfigManager CreateInstance(XmlNode confNode)
        {
            AltatroConfigManager instance = new AltatroConfigManager();
            if (confNode == null) return instance;
            XmlNode node = confNode.SelectSingleNode("dalConfig");
            if (node != null) instance.m_dalConfig = DALConfig.CreateInstance(node);
            node = confNode.SelectSingleNode("extensionConfig");
            if (node != null) instance.m_extensionConfig = ExtensionConfig.CreateInstance(node);
            node = confNode.SelectSingleNode("upfileConfig");
            if (node != null) instance.m_upfileConfig = UpfileConfig.CreateInstance(node);

            return instance;
        }

        public static AltatroConfigManager Context
        {
            get
            {
                // Returns the object built by the handler registered for "altatroConfig", or null
                // when the section is not found.
                return (AltatroConfigManager)System.Configuration.ConfigurationManager.GetSection("altatroConfig");
            }
        }
    }
}
