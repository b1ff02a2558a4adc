/*
 * Collects the enabled extension entries of the extensionConfig element, parsing each through
 * ExtensionFactoryConfig. Entries stay in document order, and their priority is not used to sort
 * them here.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Com.Altatro.ConfigSettings
{
    public class ExtensionConfig
    {
        private ExtensionConfig() { }

        private List<ExtensionFactoryConfig> m_factoryConfigList = new List<ExtensionFactoryConfig>();
        public IList<ExtensionFactoryConfig> ExtensionFactoryConfigList
        {
            get { return m_factoryConfigList; }
        }

        internal static ExtensionConfig CreateInstance(XmlNode confNode)
        {
            if (confNode == null) throw new ArgumentNullException("扩展节点为空");

            ExtensionConfig instance = new ExtensionConfig();
            // Only an enabled attribute exactly equal to 'true' counts, so 'True' or a missing
            // attribute skips the entry. With no match, the list stays empty rather than null.
            XmlNodeList nodeList = confNode.SelectNodes("extension[@enabled='true']");
            if (nodeList == null || nodeList.Count < 1) return instance;

            instance.m_factoryConfigList = new List<ExtensionFactoryConfig>();

            foreach (XmlNode node in nodeList)
            {
                ExtensionFactoryConfig factoryConfig = ExtensionFactoryConfig.CreateInstance(node);
                instance.m_factoryConfigList.Add(factoryConfig);
            } // for all nodes

            return instance;
        }
    }
}
