/*
 * Tests replies through Facade helpers and ReplyServiceProxy. A reply must update its topic's row
 * in the section list. Replies are paged with their author and attachments, and a reply is updated
 * and deleted. An empty reply text must throw without storing anything or changing the topic's
 * count.
 */
using System;
using System.Linq;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    public class ReplyTests
    {
        [Fact]
        public void ReplyUpdatesTheTopicsReplyCountAndLastReply()
        {
            var author = Facade.Register();
            var replier = Facade.Register();
            CatalogData section = Facade.Section();
            TopicData topic = Facade.Topic(section.ID, author);
            ReplyData reply = Facade.Reply(topic.ID, replier);

            Assert.True(reply.ID > 0);
            // The new section holds exactly one topic, so its single row carries the reply count
            // and the last reply's ID, title and poster.
            TopicRoww roww = Assert.Single(Facade.Topics(section.ID));
            Assert.Equal(1, roww.ReplyCount);
            Assert.Equal(reply.ID, roww.LastReply.ID);
            Assert.Equal(reply.Title, roww.LastReply.Title);
            // In a topic row LastReply.PostTalker is compared to a name, whereas reply pages carry
            // a PostTalker object with TalkerName.
            Assert.Equal(replier.TalkerName, roww.LastReply.PostTalker);
        }

        [Fact]
        public void TopicRepliesAreListedInPagesWithAuthorAndAttachment()
        {
            var talker = Facade.Register();
            TopicData topic = Facade.Topic(Facade.Section().ID, talker);
            ReplyData first = Facade.Reply(topic.ID, talker);
            ReplyData second = Facade.Reply(topic.ID, talker, upfile: Facade.Upfile(talker, "a.png", "image/png", new byte[] { 1, 2, 3 }));
            ReplyData third = Facade.Reply(topic.ID, talker);

            // Page 1 of size 2 holds the first two replies, oldest first. Page 2 holds only the
            // third.
            var page1 = Facade.Replies(topic.ID, 1, 2);
            Assert.Equal(new[] { first.ID, second.ID }, page1.Select(r => r.ID));
            Assert.Equal(talker.TalkerName, page1[1].PostTalker.TalkerName);
            // Only the second reply was given an Upfile, so only it lists one file, under the name
            // passed to Facade.Upfile.
            Assert.Equal("a.png", Assert.Single(page1[1].UpfileList).FileName);
            Assert.Empty(page1[0].UpfileList);
            Assert.Equal(third.ID, Assert.Single(Facade.Replies(topic.ID, 2, 2)).ID);
        }

        [Fact]
        public void ReplyIsUpdatedAndDeleted()
        {
            var talker = Facade.Register();
            TopicData topic = Facade.Topic(Facade.Section().ID, talker);
            ReplyData reply = Facade.Reply(topic.ID, talker);

            reply.TextContent = "changed text";
            new ReplyServiceProxy().Update(reply);
            Assert.Equal("changed text", Assert.Single(Facade.Replies(topic.ID)).TextContent);

            new ReplyServiceProxy().Delete(reply.ID);
            Assert.Empty(Facade.Replies(topic.ID));
        }

        [Fact]
        public void ReplyWithoutTextIsRefusedBeforeStoring()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();
            TopicData topic = Facade.Topic(section.ID, talker);

            // Text is given as empty. The throw must come before storage, so the topic lists no
            // replies and its ReplyCount stays 0.
            Assert.Throws<Exception>(() => Facade.Reply(topic.ID, talker, text: ""));

            Assert.Empty(Facade.Replies(topic.ID));
            Assert.Equal(0, Assert.Single(Facade.Topics(section.ID)).ReplyCount);
        }
    }
}
