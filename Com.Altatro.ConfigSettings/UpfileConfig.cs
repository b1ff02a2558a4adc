/*
 * Reads the upload settings. Only the serverPath element is parsed, into ServerPath.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Web;

namespace Com.Altatro.ConfigSettings
{
    public class UpfileConfig
    {
        private UpfileConfig() { }
        
        private string m_serverPath = null;
        public string ServerPath
        {
            get { return m_serverPath; }
        }

        private int m_maxSizeLen = -1;

        private IList<string> m_contentTypeList = null;

        internal static UpfileConfig CreateInstance(XmlNode confNode)
        {
            if (confNode == null) throw new ArgumentNullException("扩展节点为空");

            UpfileConfig instance = new UpfileConfig();
            
            XmlNode node = confNode.SelectSingleNode("serverPath");
            instance.m_serverPath = node.InnerText;
            XmlAttribute attr = node.Attributes["isLocalPath"];
            // Only the exact text 'true' keeps the path as written. Any other value, or no
            // attribute, treats it as a virtual path.
            bool isLocalPath = attr != null && attr.Value == "true";
            // MapPath turns a virtual path such as ~/upload into a physical one. It needs
            // HttpContext.Current, which exists only during a web request.
            if (!isLocalPath) instance.m_serverPath = HttpContext.Current.Server.MapPath(instance.m_serverPath);
            
            return instance;
        }
    }
}
