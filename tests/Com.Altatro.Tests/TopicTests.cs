/*
 * Tests topics through Facade and TopicServiceProxy: a topic stored with an attachment and viewed
 * with its author, a section's topics paged newest first, click counting and deletion, and refusal
 * of an empty title before anything is stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Com.Altatro.ConfigSettings;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    public class TopicTests
    {
        [Fact]
        public void TopicWithAttachmentIsStoredAndViewedWithItsAuthor()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();
            byte[] bytes = Encoding.UTF8.GetBytes("attached bytes");
            UpfileData upfile = Facade.Upfile(talker, "notes.txt", "text/plain", bytes);
            TopicData topic = Facade.Topic(section.ID, talker, upfile: upfile);

            Assert.True(topic.ID > 0);
            // The upload is expected on disk under UpfileConfig.ServerPath, named by its ID padded
            // to eight digits: ID 42 gives 00000042.
            string saved = Path.Combine(AltatroConfigManager.Context.UpfileConfig.ServerPath, upfile.ID.ToString("00000000"));
            Assert.Equal(bytes, File.ReadAllBytes(saved));

            TopicView view = new TopicServiceProxy().ViewTopic(topic.ID);
            Assert.Equal(topic.Title, view.Title);
            Assert.Equal(topic.TextContent, view.TextContent);
            Assert.Equal(section.ID, view.ParentCatalogID);
            Assert.Equal(talker.TalkerName, view.PostTalker.TalkerName);
            // Exactly one attachment, with the name, content type and length passed to
            // Facade.Upfile.
            UpfileView listed = Assert.Single(view.UpfileList);
            Assert.Equal(upfile.ID, listed.ID);
            Assert.Equal("notes.txt", listed.FileName);
            Assert.Equal("text/plain", listed.ContentType);
            Assert.Equal(bytes.Length, listed.SizeLen);
        }

        [Fact]
        public void SectionTopicsAreListedInPagesNewestFirst()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();
            TopicData first = Facade.Topic(section.ID, talker);
            TopicData second = Facade.Topic(section.ID, talker);
            TopicData third = Facade.Topic(section.ID, talker);
            // A topic in another new section must not appear in this section's pages.
            Facade.Topic(Facade.Section().ID, talker);

            // Page 1 of size 2 holds the third and second topics, newest first. Page 2 holds only
            // the first.
            Assert.Equal(new[] { third.ID, second.ID }, Facade.Topics(section.ID, 1, 2).Select(t => t.ID));
            TopicRoww last = Assert.Single(Facade.Topics(section.ID, 2, 2));
            Assert.Equal(first.ID, last.ID);
            // In a list row, PostTalker is the poster's name and Level is expected to be Normal
            // for a topic made this way.
            Assert.Equal(talker.TalkerName, last.PostTalker);
            Assert.Equal(TopicLevelEnum.Normal, last.Level);
        }

        [Fact]
        public void ClickCountRisesAndTopicIsDeleted()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();
            TopicData topic = Facade.Topic(section.ID, talker);

            // The test expects each call to add its step, 1 here, so two calls give a ClickCount
            // of 2.
            new TopicServiceProxy().UpdateClickCount(topic.ID, 1);
            new TopicServiceProxy().UpdateClickCount(topic.ID, 1);
            Assert.Equal(2, Assert.Single(Facade.Topics(section.ID)).ClickCount);

            new TopicServiceProxy().Delete(topic.ID);
            // After Delete, ViewTopic returns null and the section lists nothing.
            Assert.Null(new TopicServiceProxy().ViewTopic(topic.ID));
            Assert.Empty(Facade.Topics(section.ID));
        }

        [Fact]
        public void TopicWithoutTitleIsRefusedBeforeStoring()
        {
            var talker = Facade.Register();
            CatalogData section = Facade.Section();

            // The throw must come before storage, so the section lists no topic and FindSection
            // reports a TopicCount of 0.
            Assert.Throws<Exception>(() => Facade.Topic(section.ID, talker, title: ""));

            Assert.Empty(Facade.Topics(section.ID));
            Assert.Equal(0, Facade.FindSection(section.ID).TopicCount);
        }
    }
}
