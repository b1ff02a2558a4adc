using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 与“主题”相关的扩展机制接口
    /// </summary>
    public interface ITopicExtension : IExtension
    {
        void BeforeAppend(TopicData newTopic);
        void BehindAppend(TopicData newTopic);
        void BeforeDelete(int ID);
        void BehindDelete(int ID, TopicView delTopic);
        void BeforeUpdate(TopicData newTopic);
        void BehindUpdate(TopicData newTopic);
        /// <summary>
        /// deltaCount is an int passed by value, so a Before hook cannot change the amount that the
        /// Behind hook or the update sees.
        /// </summary>
        void BeforeUpdateClickCount(int topicID, int deltaCount);
        void BehindUpdateClickCount(int topicID, int deltaCount);
        void BeforeGetTopicList(TopicWhereCondition wc);
        /// <summary>
        /// Receives the same condition as the Before hook, together with the rows returned for it.
        /// </summary>
        void BehindGetTopicList(TopicWhereCondition wc, IList<TopicRoww> topicList);
        void BeforeViewTopic(int ID);
        void BehindViewTopic(int ID, TopicView topic);
    }
}
