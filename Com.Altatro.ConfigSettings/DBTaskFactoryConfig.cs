/*
 * Reads one dbTaskFactory element into its ID and the .NET type named by its type attribute. Both
 * attributes are required, and a missing one throws XmlException.
 */
using System;
using System.Xml;

namespace Com.Altatro.ConfigSettings
{
    public class DBTaskFactoryConfig
    {
        private string m_ID = null;
        private Type m_type = null;

        public string ID
        {
            get { return m_ID; }
        }

        public Type Type
        {
            get { return m_type; }
        }

        internal DBTaskFactoryConfig() { }

        internal static DBTaskFactoryConfig CreateInstance(XmlNode confNode)
        {
            if (confNode == null) throw new ArgumentNullException("数据库任务工厂节点为空");

            DBTaskFactoryConfig instance = new DBTaskFactoryConfig();

            XmlAttribute attr = confNode.Attributes["ID"];
            if (attr == null) throw new XmlException("dbTaskFactory 标记缺失 ID 属性");
            instance.m_ID = attr.Value;

            attr = confNode.Attributes["type"];
            if (attr == null) throw new XmlException("dbTaskFactory 标记缺失 type 属性");
            // Type.GetType returns null instead of throwing when the name cannot be resolved, so
            // Type can be null.
            instance.m_type = Type.GetType(attr.Value);

            return instance;
        }
    }
}
