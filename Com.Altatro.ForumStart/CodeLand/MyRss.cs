/*
 * Writes an RSS feed of up to 40 topics, ordered by DescByMTime, to a caller's stream. One
 * RssFactory is shared by all callers. The static constructor builds it once and gives it a
 * private converter that maps each TopicRoww to an RssItemTag. BuildRssContent fetches the first
 * page of topics, fills in the channel fields and hands the whole list to the feed, which relies
 * on that converter to build each item before it writes the XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;

using Com.Altatro.Web;
using Com.Altatro.Web.RssFoundation;

namespace Com.Altatro.ForumStart.CodeLand {

    /// <summary>
    /// 我的Rss
    /// </summary>
    public sealed class MyRss {

        /// <summary>
        /// The runtime runs this once, before the type is first used, so every request shares the
        /// same factory and converter; the field initializer below runs before this body.
        /// </summary>
        static MyRss() {
            lock (typeof(MyRss)) {
                g_myRssFactory = new RssFactory();
                g_myRssFactory.RssItemTagConverter = new MyRssItemTagConverter();
            }
        }
        private static RssFactory g_myRssFactory = null;

        /// <summary>
        /// 内部类 -- 定制的目标转换器
        /// </summary>
        private sealed class MyRssItemTagConverter
            : IRssItemTagConverter {
            /// <summary>
            /// Any object that is not a TopicRoww gives null.
            /// </summary>
            public RssItemTag Convert(object srcObj) {
                Model.Msg.TopicRoww srcTopicRoww = srcObj as Model.Msg.TopicRoww;
                if (srcTopicRoww == null) {
                    return null;
                }

                RssItemTag tarRssItemTag = new RssItemTag();
                tarRssItemTag.Title = srcTopicRoww.Title;
                tarRssItemTag.Author = srcTopicRoww.PostTalker;
                tarRssItemTag.PubDate = srcTopicRoww.PostTime;
                // The link is resolved against the current request URL, so HttpContext.Current
                // must exist. For example, a request to /forum/Rss.aspx and topic ID 5 give
                // /forum/TopicViewer.aspx?ID=5 on the same host.
                tarRssItemTag.Link = new Uri(HttpContext.Current.Request.Url, "./TopicViewer.aspx?ID=" + srcTopicRoww.ID).AbsoluteUri;
                return tarRssItemTag;
            }
        }

        /***********************************************************************/

        /// <summary>
        /// 构建Rss内容
        /// </summary>
        /// <param name="outputStream">输出流</param>
        public static void BuildRssContent(Stream outputStream) {
            // With no stream nothing is fetched or written.
            if (outputStream == null) {
                return;
            }
            int dataCount = 0;
                    
            Model.Msg.TopicWhereCondition topicWC = new Com.Altatro.Model.Msg.TopicWhereCondition();
            topicWC.PageIndex = 1;
            topicWC.PageSize = 40;
            topicWC.OrderBy = Model.OrderByEnum.DescByMTime;
            IList<Model.Msg.TopicRoww> topicRowwList = ServiceHttpd.ServiceHttpdFactory.CreateTopicService().GetTopicList(topicWC, out dataCount);

            // When there are no topics, nothing at all is written, not even an empty channel.
            if (topicRowwList == null || topicRowwList.Count <= 0) {
                return;
            }

            Rss rss = g_myRssFactory.Create();
            rss.Root.Channel.Title = "Altatro2.0 主题列表";
            rss.Root.Channel.Link = "http://www.forumstart.example/";
            rss.Root.Channel.Description = "最新主题";
            rss.AddDataItemArray(topicRowwList);

            rss.WriteXmlContent(outputStream);
        }
    }
}
