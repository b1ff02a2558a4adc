// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. Collects items and writes them as an RSS 2.0 document.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Com.Altatro.Web.RssFoundation
{
    public class Rss
    {
        private readonly IRssItemTagConverter m_converter;
        private readonly List<RssItemTag> m_items = new List<RssItemTag>();

        internal Rss(IRssItemTagConverter converter)
        {
            m_converter = converter;
            Root = new RssRoot();
        }

        public RssRoot Root { get; private set; }

        public void AddDataItemArray(IEnumerable dataItems)
        {
            if (dataItems == null) return;
            foreach (object dataItem in dataItems)
            {
                RssItemTag item = m_converter.Convert(dataItem);
                if (item != null) m_items.Add(item);
            }
        }

        /// <summary>Writes the feed in UTF-8; the stream stays open.</summary>
        public void WriteXmlContent(Stream outputStream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.CloseOutput = false;
            using (XmlWriter writer = XmlWriter.Create(outputStream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("rss");
                writer.WriteAttributeString("version", "2.0");
                writer.WriteStartElement("channel");
                writer.WriteElementString("title", Root.Channel.Title);
                writer.WriteElementString("link", Root.Channel.Link);
                writer.WriteElementString("description", Root.Channel.Description);
                foreach (RssItemTag item in m_items)
                {
                    writer.WriteStartElement("item");
                    writer.WriteElementString("title", item.Title);
                    writer.WriteElementString("link", item.Link);
                    writer.WriteElementString("author", item.Author);
                    writer.WriteElementString("pubDate", item.PubDate.ToUniversalTime().ToString("r"));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }
    }

    public class RssRoot
    {
        public RssChannel Channel { get; } = new RssChannel();
    }

    public class RssChannel
    {
        public string Title { get; set; }
        public string Link { get; set; }
        public string Description { get; set; }
    }
}
