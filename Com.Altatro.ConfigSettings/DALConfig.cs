/*
 * Parses the dalConfig element, which may list several dbTaskFactory children but names one as
 * active. Only that child is parsed and exposed, and its ID is kept as ActiveName.
 */
using System;
using System.Xml;

namespace Com.Altatro.ConfigSettings
{
    public class DALConfig
    {
        private DALConfig() { }

        private string m_activeName = null;
        public string ActiveName
        {
            get { return m_activeName; }
        }

        private DBTaskFactoryConfig m_dbTaskFactoryConfig = null;
        public DBTaskFactoryConfig DBTaskFactoryConfig
        {
            get { return m_dbTaskFactoryConfig; }
        }

        internal static DALConfig CreateInstance(XmlNode confNode)
        {
            if (confNode == null) throw new ArgumentNullException("数据访问层配置节点为空");

            DALConfig instance = new DALConfig();
            XmlNode node = null;
            XmlAttribute attr = null;

            // The active ID comes from the activeID attribute. For activeID="sql", the lookup
            // below selects the child dbTaskFactory[@ID='sql'] and ignores every other factory.
            attr = confNode.Attributes["activeID"];
            if (attr == null) throw new XmlException("在 dalConfig 标记中缺失 activeName 属性");
            string activeName = attr.Value;
            instance.m_activeName = activeName;

            // SelectSingleNode returns only the first match, so if IDs repeat, the later
            // duplicates are never read.
            node = confNode.SelectSingleNode(string.Format("dbTaskFactory[@ID='{0}']", activeName));
            if (node == null)
            {
                throw new XmlException(string.Format("未找到 ID='{0}' 的 dbTaskFactory 标记", activeName));
            }

            instance.m_dbTaskFactoryConfig = DBTaskFactoryConfig.CreateInstance(node);

            return instance;
        }
    }
}
