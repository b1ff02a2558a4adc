/*
 * Reads one extension element into a priority and a factory type. The type attribute is required;
 * priority is optional.
 */
using System;
using System.Xml;

namespace Com.Altatro.ConfigSettings
{
    public class ExtensionFactoryConfig
    {
        private ExtensionFactoryConfig() { }

        private int m_priority;
        public int Priority
        {
            get { return m_priority; }
        }

        private Type m_factoryType;
        public Type FactoryType
        {
            get { return m_factoryType; }
        }

        internal static ExtensionFactoryConfig CreateInstance(XmlNode confNode)
        {
            if (confNode == null) throw new ArgumentNullException("扩展工厂节点为空");

            ExtensionFactoryConfig instance = new ExtensionFactoryConfig();

            XmlAttribute attr = confNode.Attributes["priority"];
            // Without the attribute, Priority stays 0. priority="5" gives 5, and non-numeric text
            // makes Convert.ToInt32 throw FormatException.
            if (attr != null) instance.m_priority = Convert.ToInt32(attr.Value);

            attr = confNode.Attributes["type"];
            if (attr == null) throw new XmlException("extensionFactory 标记缺失 type 属性");
            // An unresolved type name makes Type.GetType return null, which leaves FactoryType
            // null.
            instance.m_factoryType = Type.GetType(attr.Value);

            return instance;
        }
    }
}
