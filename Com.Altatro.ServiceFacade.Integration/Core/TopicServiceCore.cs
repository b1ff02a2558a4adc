/*
 * Hands topic operations to a topic task from MyDBTaskFactory. Calls that cannot act on anything,
 * such as those with a non-positive ID or a zero click delta, return early and never create a
 * task.
 */
using System.Collections.Generic;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Core
{
    public class TopicServiceCore : ServiceBase, ITopicService
    {
        public TopicServiceCore()
        {
        }

        #region ITopicService Members

        public void Append(TopicData newTopic)
        {
            MyDBTaskFactory.CreateTopicTask().Append(newTopic);
        }

        public void Delete(int ID)
        {
            if (ID <= 0) return;
            MyDBTaskFactory.CreateTopicTask().Delete(ID);
        }

        public void Update(TopicData newTopic)
        {
            MyDBTaskFactory.CreateTopicTask().Update(newTopic);
        }

        /// <summary>
        /// deltaCount may be negative, and only 0 is skipped. For example, (7, 0) returns at once,
        /// while (7, -1) reaches the task.
        /// </summary>
        public void UpdateClickCount(int topicID, int deltaCount)
        {
            if (topicID <= 0) return;
            if (deltaCount == 0) return;
            MyDBTaskFactory.CreateTopicTask().UpdateClickCount(topicID, deltaCount);
        }

        public IList<TopicRoww> GetTopicList(TopicWhereCondition wc, out int totalCount)
        {
            return MyDBTaskFactory.CreateTopicTask().GetTopicList(wc, out totalCount);
        }

        public TopicView ViewTopic(int ID)
        {
            // Callers get null for ID <= 0 without the task being consulted, so they must handle a
            // null result.
            if (ID <= 0) return null;
            return MyDBTaskFactory.CreateTopicTask().ViewTopic(ID);
        }

        #endregion
    }
}
