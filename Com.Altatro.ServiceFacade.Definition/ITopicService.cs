/*
 * Declares the Topic service, mirroring the Topic storage task, including a click-count change by
 * a signed delta and a filtered list with out total.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Definition
{
    /// <summary>
    /// “主题”服务
    /// </summary>
    public interface ITopicService : IService
    {
        void Append(TopicData newTopic);
        void Delete(int ID);
        void Update(TopicData newTopic);
        void UpdateClickCount(int topicID, int deltaCount);
        IList<TopicRoww> GetTopicList(TopicWhereCondition wc, out int totalRecords);
        TopicView ViewTopic(int ID);
    }
}
