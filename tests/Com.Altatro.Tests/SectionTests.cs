/*
 * Tests sections through CatalogServiceProxy and Facade: a two-level listing with topic count and
 * last topic, a page window that applies only to the first level, and append, update and delete.
 */
using System.Linq;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

namespace Com.Altatro.Tests
{
    public class SectionTests
    {
        [Fact]
        public void TwoLevelsAreListedWithTopicCountAndLastTopic()
        {
            CatalogData top = Facade.Section();
            CatalogData sub = Facade.Section(top.ID);
            CatalogData empty = Facade.Section();
            var talker = Facade.Register();
            TopicData topic = Facade.Topic(sub.ID, talker);

            CatalogRoww topRoww = Facade.FindSection(top.ID);
            // The topic was made in the sub-section, so the sub-section's row carries the count of
            // 1 and the last topic's ID, title and poster name. The top row must hold exactly one
            // child.
            CatalogRoww subRoww = Assert.Single(topRoww.SubCatalogList);
            Assert.Equal(sub.Name, subRoww.Name);
            Assert.Equal(1, subRoww.TopicCount);
            Assert.Equal(topic.ID, subRoww.LastTopic.ID);
            Assert.Equal(topic.Title, subRoww.LastTopic.Title);
            Assert.Equal(talker.TalkerName, subRoww.LastTopic.PostTalker);

            // A section with no topics reports 0, a null LastTopic, and an empty child list rather
            // than null.
            CatalogRoww emptyRoww = Facade.FindSection(empty.ID);
            Assert.Equal(0, emptyRoww.TopicCount);
            Assert.Null(emptyRoww.LastTopic);
            Assert.Empty(emptyRoww.SubCatalogList);
        }

        [Fact]
        public void PageWindowLimitsOnlyTheFirstLevel()
        {
            CatalogData top = Facade.Section();
            CatalogData sub = Facade.Section(top.ID);
            CatalogData first = Facade.Section(sub.ID);
            CatalogData second = Facade.Section(sub.ID);
            // ParentIDArray selects top's children. PageSize 1 with FindDepth 2 must return one
            // first-level row whose own two children are both listed, even though that exceeds the
            // page size.
            CatalogWhereCondition wc = new CatalogWhereCondition();
            wc.ParentIDArray = new[] { top.ID };
            wc.PageIndex = 1;
            wc.PageSize = 1;
            wc.FindDepth = 2;
            int total;

            CatalogRoww subRoww = Assert.Single(new CatalogServiceProxy().GetCatalogList(wc, out total));
            Assert.Equal(sub.ID, subRoww.ID);
            Assert.Equal(new[] { first.ID, second.ID }, subRoww.SubCatalogList.Select(c => c.ID));
        }

        [Fact]
        public void SectionIsAppendedUpdatedAndDeleted()
        {
            CatalogData section = Facade.Section();
            Assert.True(section.ID > 0);
            Assert.Equal(section.Name, new CatalogServiceProxy().ViewCatalog(section.ID).Name);

            section.Name = Facade.Unique("renamed ");
            new CatalogServiceProxy().Update(section);
            Assert.Equal(section.Name, new CatalogServiceProxy().ViewCatalog(section.ID).Name);

            new CatalogServiceProxy().Delete(section.ID);
            // After Delete, both ViewCatalog and FindSection return null instead of throwing.
            Assert.Null(new CatalogServiceProxy().ViewCatalog(section.ID));
            Assert.Null(Facade.FindSection(section.ID));
        }
    }
}
