/*
 * Declares Topic storage: append, update, delete, a click-count change by a delta, a filtered list
 * with the match total as out parameter, and a view.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// “主题”的数据库任务
    /// </summary>
    public interface ITopicDBTask : IDBTask
    {
        void Append(TopicData newTopic);
        void Delete(int ID);
        void Update(TopicData newTopic);
        void UpdateClickCount(int topicID, int deltaCount);
        IList<TopicRoww> GetTopicList(TopicWhereCondition wc, out int totalRecords);
        TopicView ViewTopic(int ID);
    }
}
