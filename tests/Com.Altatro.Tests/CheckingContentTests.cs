/*
 * Calls the content-checking extensions directly, with no storage: topic and reply data missing
 * author, title or text must throw from both BeforeAppend and BeforeUpdate, LWord data missing
 * author or text, or null, must throw, and complete data must pass.
 */
using System;
using Com.Altatro.Extension.CheckingContent;
using Com.Altatro.Model.Msg;
using Xunit;

namespace Com.Altatro.Tests
{
    /// <summary>The content checks run before a topic, reply or guestbook message is stored.</summary>
    public class CheckingContentTests
    {
        /// <summary>
        /// One row per missing field, mixing forms: null author, empty title, null text.
        /// </summary>
        [Theory]
        [InlineData(null, "title", "text")]
        [InlineData("talker", "", "text")]
        [InlineData("talker", "title", null)]
        public void TopicsAndRepliesNeedAuthorTitleAndText(string talker, string title, string text)
        {
            TopicData topic = new TopicData { PostTalker = talker, Title = title, TextContent = text };
            ReplyData reply = new ReplyData { PostTalker = talker, Title = title, TextContent = text };

            // Assert.Throws matches the exact type, so the extensions must throw System.Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => new TopicExtensionImpl().BeforeAppend(topic));
            Assert.Throws<Exception>(() => new TopicExtensionImpl().BeforeUpdate(topic));
            Assert.Throws<Exception>(() => new ReplyExtensionImpl().BeforeAppend(reply));
            Assert.Throws<Exception>(() => new ReplyExtensionImpl().BeforeUpdate(reply));
        }

        [Fact]
        public void GuestbookMessagesNeedAuthorAndText()
        {
            Assert.Throws<Exception>(() => new LWordExtensionImpl().BeforeAppend(new LWordData { TextContent = "text" }));
            Assert.Throws<Exception>(() => new LWordExtensionImpl().BeforeAppend(new LWordData { PostTalker = "guest" }));
            Assert.Throws<Exception>(() => new LWordExtensionImpl().BeforeAppend(null));
        }

        [Fact]
        public void CompleteMessagesPass()
        {
            // No assertion: the test fails only if one of these calls throws.
            new TopicExtensionImpl().BeforeAppend(new TopicData { PostTalker = "a", Title = "t", TextContent = "x" });
            new ReplyExtensionImpl().BeforeUpdate(new ReplyData { PostTalker = "a", Title = "t", TextContent = "x" });
            new LWordExtensionImpl().BeforeAppend(new LWordData { PostTalker = "a", TextContent = "x" });
        }
    }
}
