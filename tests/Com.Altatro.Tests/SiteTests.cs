/*
 * Checks the pages a guest sees over HTTP against data created through Facade: section list,
 * section topic list with paging, topic viewer with click counting, markup encoding, RSS, the
 * who's-online list and attachment download. Each test creates its own sections, members and
 * topics with Unique names, so pages can be searched for them regardless of other rows.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    /// <summary>The pages a guest reaches, over HTTP, with data made through the facade.</summary>
    public class SiteTests
    {
        [Fact]
        public void SectionsListShowsASectionAndItsSubSection()
        {
            CatalogData top = Facade.Section();
            CatalogData sub = Facade.Section(top.ID);
            // The member name and topic title contain markup, so the page must show them encoded.
            var talker = Facade.Register(name: Facade.Unique("<i>m</i>"));
            TopicData topic = Facade.Topic(sub.ID, talker, Facade.Unique("<b>t</b>"));

            // The list is cached for two minutes: this is the only test that reads it.
            string html = new Site().Page("CatalogList.aspx");

            Assert.Contains(">" + top.Name + "</a>", html);
            Assert.Contains(">" + sub.Name + "</a>", html);
            Assert.Contains("TopicList.aspx?ParentCatalogID=" + sub.ID, html);
            Assert.Contains(">" + WebUtility.HtmlEncode(topic.Title) + "</a>", html);
            Assert.Contains(">" + WebUtility.HtmlEncode(talker.TalkerName) + "<", html);
            // The raw text must appear nowhere, so every place that renders it must encode it.
            Assert.DoesNotContain(topic.Title, html);
            Assert.DoesNotContain(talker.TalkerName, html);
        }

        [Fact]
        public void SectionTopicListShowsItsTopicsInPages()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();
            TopicData oldest = Facade.Topic(section.ID, talker);
            TopicData newest = null;
            // Makes 21 topics in all. The newest must be on page 1 and the oldest pushed to page
            // 2, so a page holds at most 20.
            for (int i = 0; i < 20; i++) newest = Facade.Topic(section.ID, talker);

            // The From value carries an apostrophe, which the pager link must carry as %27 along
            // with PageIndex=2.
            string page1 = new Site().Page("TopicList.aspx?ParentCatalogID=" + section.ID + "&From=it's");
            // The pager's link carries the other query values along.
            string page2 = new Site().Page(Regex.Match(page1, "href='([^']*&From=it%27s&PageIndex=2)'").Groups[1].Value);

            Assert.Contains(">" + newest.Title + "</a>", page1);
            Assert.DoesNotContain(oldest.Title, page1);
            Assert.Contains(">" + oldest.Title + "</a>", page2);
            Assert.Contains(section.Name, page1);
        }

        [Fact]
        public void TopicShowsItsTextAndRepliesAndCountsClicks()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();
            TopicData topic = Facade.Topic(section.ID, talker);
            ReplyData reply = Facade.Reply(topic.ID, talker, "first answer");

            Site site = new Site();
            string html = site.Page("TopicViewer.aspx?ID=" + topic.ID);
            // The second view uses the same session, and the test expects both views to count,
            // giving ClickCount 2.
            site.Page("TopicViewer.aspx?ID=" + topic.ID);

            Assert.Contains(topic.TextContent, html);
            Assert.Contains(reply.Title, html);
            Assert.Contains("first answer", html);
            Assert.Equal(2, Facade.Topics(section.ID).Single().ClickCount);
        }

        [Fact]
        public void MarkupInPostsAndProfilesIsShownAsText()
        {
            var talker = Facade.Register(name: Facade.Unique("<i>m</i>"));
            RegTalkerData profile = new RegTalkerData(Facade.View(talker));
            profile.SignatureText = "<u>my signature</u>";
            new RegTalkerServiceProxy().Update(profile);
            CatalogData section = Facade.Section();
            TopicData topic = Facade.Topic(section.ID, talker, Facade.Unique("<b>t</b>"));
            ReplyData reply = Facade.Reply(topic.ID, talker, "<em>reply text</em>");

            string viewer = new Site().Page("TopicViewer.aspx?ID=" + topic.ID);
            string list = new Site().Page("TopicList.aspx?ParentCatalogID=" + section.ID);

            // Each entered text, the signature included, must appear encoded in the viewer and
            // never raw.
            foreach (string text in new[] { topic.Title, topic.TextContent, reply.TextContent, talker.TalkerName, profile.SignatureText })
            {
                Assert.Contains(WebUtility.HtmlEncode(text), viewer);
                Assert.DoesNotContain(text, viewer);
            }
            Assert.Contains(">" + WebUtility.HtmlEncode(topic.Title) + "</a>", list);
            Assert.Contains(">" + WebUtility.HtmlEncode(talker.TalkerName) + "</a>", list);
            Assert.DoesNotContain(talker.TalkerName, list);
        }

        [Fact]
        public void RssListsTheNewestTopics()
        {
            TopicData topic = Facade.Topic(Facade.Section().ID, Facade.Register());

            var response = new Site().Get("RSSPage.aspx");
            XDocument rss = XDocument.Parse(response.Content.ReadAsStringAsync().Result);

            Assert.Equal("text/xml", response.Content.Headers.ContentType.MediaType);
            // Only the first item is checked, so the topic just made must be the newest. Its link
            // must be the viewer address resolved against BaseUrl.
            XElement item = rss.Root.Element("channel").Elements("item").First();
            Assert.Equal(topic.Title, item.Element("title").Value);
            Assert.Equal(new Uri(Site.BaseUrl, "TopicViewer.aspx?ID=" + topic.ID).AbsoluteUri, item.Element("link").Value);
        }

        [Fact]
        public void WhosOnlineListsTheVisitorAndTheTopBarCountsIt()
        {
            // Sessions of earlier tests were last active before this second.
            System.Threading.Thread.Sleep(1100);
            // Truncates the current time to a whole second, because listed times have second
            // precision: 5.7 s past the minute becomes 5 s.
            DateTime since = DateTime.Now;
            since = since.AddTicks(-(since.Ticks % TimeSpan.TicksPerSecond));
            Site watcher = new Site();
            // Two sessions are opened, the watcher and one other, so exactly two entries must be
            // active at or after since.
            watcher.Page("Default.aspx");
            new Site().Page("Default.aspx");
            string html = watcher.Page("WhosOnline.aspx");

            // Each LastActiveTime label is parsed in the shown format. A label in any other format
            // makes ParseExact throw.
            var times = Regex.Matches(html, "m_aspLastActiveTime_label_[0-9]+\" Formatter=\"[^\"]*\">([^<]*)<").Cast<Match>()
                .Select(m => DateTime.ParseExact(m.Groups[1].Value, "yyyy-MM-dd HH:mm:ss", null)).ToList();
            Assert.Equal(2, times.Count(t => t >= since));
            // Counted in the same request, after the list: a session may time out in between.
            Assert.InRange(int.Parse(Site.Label(html, "m_aspOnlineUserCount_Lab").Replace(",", "")), 2, times.Count);
            // Every listed entry must carry that exact user-name text, one label per parsed time.
            Assert.Equal(times.Count, Regex.Matches(html, "m_aspUserName_label_[0-9]+\">来宾<").Count);
        }

        [Fact]
        public void AttachmentDownloadsWithItsBytes()
        {
            var talker = Facade.Register();
            byte[] bytes = Encoding.UTF8.GetBytes("downloaded bytes " + Guid.NewGuid());
            TopicData topic = Facade.Topic(Facade.Section().ID, talker, upfile: Facade.Upfile(talker, "notes.txt", "text/plain", bytes));

            Site site = new Site();
            string html = site.Page("TopicViewer.aspx?ID=" + topic.ID);
            // Takes the first VirtualDown.aspx link from an href and decodes &amp; so the query
            // string is sent as written.
            string link = Regex.Match(html, "href=\"([^\"]*VirtualDown.aspx[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&");

            // Fetched in the viewing session. The body must equal the uploaded bytes exactly.
            Assert.Equal(bytes, site.Get(link).Content.ReadAsByteArrayAsync().Result);
        }

        [Fact]
        public void UnknownSectionGivesAPage()
        {
            // An ID with no section and a negative ID must both answer 200 through Page. The first
            // must show no topic links.
            string html = new Site().Page("TopicList.aspx?ParentCatalogID=987654321");
            new Site().Page("TopicList.aspx?ParentCatalogID=-1");

            Assert.DoesNotContain("TopicViewer.aspx?ID=", html);
        }
    }
}
