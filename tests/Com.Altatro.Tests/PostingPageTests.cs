/*
 * Posts guestbook messages as a guest through the LWordList.aspx form. It checks the rendered
 * list, HTML encoding of markup, refusal of empty fields, and that the topic and reply forms send
 * a guest to Login.aspx. NewestMessage reads the stored side through LWordServiceProxy.
 */
using System.Net;
using System.Text.RegularExpressions;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    /// <summary>The posting pages as a guest reaches them.</summary>
    public class PostingPageTests
    {
        /// <summary>
        /// Asks for page 1 with size 1 and returns null when the guestbook holds no messages.
        /// </summary>
        private static LWordView NewestMessage()
        {
            LWordWhereCondition wc = new LWordWhereCondition();
            wc.PageIndex = 1;
            wc.PageSize = 1;
            int total;
            var list = new LWordServiceProxy().ViewLWordList(wc, out total);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Each post uses a new session. It loads the form for its hidden fields and control names,
        /// posts it back as a click on m_aspPost_Link, and returns the answered HTML.
        /// </summary>
        private static string Post(string talker, string text)
        {
            Site site = new Site();
            string html = site.Page("LWordList.aspx");
            return site.PostBack("LWordList.aspx", html, "m_aspPost_Link",
                "m_aspPostTalker_Text", talker, "m_aspTextContent_Text", text).Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void GuestSignsTheGuestbookAndFindsTheMessageFirst()
        {
            string text = Facade.Unique("guest message ");

            string html = Post("a guest", text);

            // Matches row 0's talker label and then its text label. The lazy gap between them
            // keeps the match inside the first row.
            Match first = Regex.Match(html, "m_aspPostTalker_Lab_0\">([^<]*)<[\\s\\S]*?m_aspTextContent_Lab_0\">([^<]*)<");
            Assert.Equal("a guest", first.Groups[1].Value);
            Assert.Equal(text, first.Groups[2].Value);
            Assert.Equal(text, NewestMessage().TextContent);
        }

        [Fact]
        public void MarkupInAMessageIsShownAsTextWithItsLineBreaks()
        {
            string text = Facade.Unique("1 < 2 and <b>bold</b>\nnext line ");

            string html = Post("a <i>guest</i>", text);

            Assert.Contains(">a &lt;i&gt;guest&lt;/i&gt;<", html);
            // The text must appear HTML-encoded, with each newline turned into a br tag after
            // encoding.
            Assert.Contains(">" + WebUtility.HtmlEncode(text).Replace("\n", "<br />") + "<", html);
            Assert.DoesNotContain("<b>bold</b>", html);
        }

        [Fact]
        public void MessageWithAnEmptyBodyIsRefused()
        {
            LWordView before = NewestMessage();

            Post("a guest", "");
            Post("", Facade.Unique("nameless "));

            LWordView after = NewestMessage();
            // Neither post may add a message, so the newest ID must not change. -1 on both sides
            // covers an empty guestbook.
            Assert.Equal(before == null ? -1 : before.ID, after == null ? -1 : after.ID);
        }

        [Theory]
        [InlineData("TopicAppend.aspx?ParentCatalogID=1")]
        [InlineData("ReplyAppend.aspx?ParentTopicID=1")]
        public void GuestIsSentToLoginToPost(string page)
        {
            Assert.EndsWith("/Login.aspx", new Site().Get(page).RequestMessage.RequestUri.AbsolutePath);
        }
    }
}
