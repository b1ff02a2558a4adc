/*
 * Creates and reads forum data through the service proxies, for tests run one at a time against
 * one real, shared database. Names and titles take a random suffix from Unique so rows from
 * different tests do not clash, and each builder returns the object it filled. Topic and Reply
 * need a talker made by Register and can carry one attachment built by Upfile, which only fills
 * data and stores nothing on its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Altatro.ConfigSettings;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;
using Com.Altatro.SecurityUtil;
using Com.Altatro.ServiceFacade.Integration.Proxy;
using Xunit;

// The tests share one database and read its newest rows: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Com.Altatro.Tests
{
    /// <summary>Makes data through the service facade, as the site's ServiceHttpdFactory joins it.</summary>
    public static class Facade
    {
        /// <summary>
        /// Runs before Facade is first used, making the configured upload directory;
        /// CreateDirectory does nothing when it already exists.
        /// </summary>
        static Facade()
        {
            Directory.CreateDirectory(AltatroConfigManager.Context.UpfileConfig.ServerPath);
        }

        public static string Unique(string prefix)
        {
            // 'N' format has no hyphens, so Unique("m") yields 'm' followed by ten lowercase hex
            // digits.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        public static RegTalkerData Register(string pass = "secret1", string name = null)
        {
            RegTalkerData talker = new RegTalkerData();
            talker.TalkerName = name ?? Unique("m");
            // Stored in MD5EncryptService form, as LoginCtrl sends it, because LoginValidate
            // compares the strings directly.
            talker.TalkerPass = MD5EncryptService.Encrypt(pass);
            talker.RegTime = DateTime.Now;
            new RegTalkerServiceProxy().Append(talker);
            return talker;
        }

        public static CatalogData Section(int parentID = -1)
        {
            CatalogData catalog = new CatalogData();
            // parentID is stored as given; FindSection reaches a section only if it is a root or a
            // root's direct child.
            catalog.ParentID = parentID;
            catalog.Name = Unique("section ");
            catalog.Description = "about " + catalog.Name;
            catalog.CreateTime = DateTime.Now;
            new CatalogServiceProxy().Append(catalog);
            return catalog;
        }

        public static TopicData Topic(int catalogID, RegTalkerData talker, string title = null, UpfileData upfile = null)
        {
            TopicData topic = new TopicData();
            topic.ParentCatalogID = catalogID;
            topic.Level = TopicLevelEnum.Normal;
            topic.IconHeart = 0;
            topic.Title = title ?? Unique("topic ");
            topic.TextContent = "text of " + topic.Title;
            topic.PostTalkerID = talker.ID;
            topic.PostTalker = talker.TalkerName;
            topic.PostTime = DateTime.Now;
            topic.ClientIP = "127.0.0.1";
            // The attachment travels in the topic's UpfileList, not through a separate upload
            // call.
            if (upfile != null) topic.UpfileList = new List<UpfileData> { upfile };
            new TopicServiceProxy().Append(topic);
            return topic;
        }

        public static ReplyData Reply(int topicID, RegTalkerData talker, string text = "a reply", UpfileData upfile = null)
        {
            ReplyData reply = new ReplyData();
            reply.ParentTopicID = topicID;
            reply.IconHeart = 0;
            reply.Title = Unique("reply ");
            reply.TextContent = text;
            reply.PostTalkerID = talker.ID;
            reply.PostTalker = talker.TalkerName;
            reply.PostTime = DateTime.Now;
            reply.ClientIP = "127.0.0.1";
            if (upfile != null) reply.UpfileList = new List<UpfileData> { upfile };
            new ReplyServiceProxy().Append(reply);
            return reply;
        }

        public static UpfileData Upfile(RegTalkerData talker, string fileName, string contentType, byte[] content)
        {
            UpfileData upfile = new UpfileData();
            upfile.FileName = fileName;
            upfile.ContentType = contentType;
            upfile.Content = content;
            // SizeLen comes from the array, so null content throws here.
            upfile.SizeLen = content.Length;
            upfile.PostTalkerID = talker.ID;
            upfile.PostTalker = talker.TalkerName;
            upfile.PostTime = DateTime.Now;
            upfile.ClientIP = "127.0.0.1";
            return upfile;
        }

        public static IList<TopicRoww> Topics(int catalogID, int pageIndex = 1, int pageSize = 20)
        {
            TopicWhereCondition wc = new TopicWhereCondition();
            wc.ParentCatalogID = catalogID;
            wc.PageIndex = pageIndex;
            wc.PageSize = pageSize;
            int total;
            // total is discarded; only the requested page of rows is returned.
            return new TopicServiceProxy().GetTopicList(wc, out total);
        }

        public static IList<ReplyView> Replies(int topicID, int pageIndex = 1, int pageSize = 10)
        {
            ReplyWhereCondition wc = new ReplyWhereCondition();
            wc.ParentTopicID = topicID;
            wc.PageIndex = pageIndex;
            wc.PageSize = pageSize;
            int total;
            return new ReplyServiceProxy().ViewReplyList(wc, out total);
        }

        public static CatalogRoww FindSection(int ID)
        {
            CatalogWhereCondition wc = new CatalogWhereCondition();
            wc.PageIndex = 1;
            // The match below looks only at roots and each root's SubCatalogList, within one page
            // of up to 2048 roots, so a deeper section or one past that page is not found.
            wc.PageSize = 2048;
            wc.FindDepth = 2;
            int total;
            IList<CatalogRoww> roots = new CatalogServiceProxy().GetCatalogList(wc, out total);
            return roots.Concat(roots.SelectMany(r => r.SubCatalogList)).FirstOrDefault(c => c.ID == ID);
        }

        public static RegTalkerView View(RegTalkerData talker)
        {
            // Looks up by name only, so just TalkerName has to be set on talker.
            return new RegTalkerServiceProxy().ViewRegTalker(talker.TalkerName);
        }
    }
}
