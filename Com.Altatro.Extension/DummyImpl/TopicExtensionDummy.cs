/*
 * Empty topic extension. Every ITopicExtension hook, including the click-count pair, is a virtual
 * no-op, so a subclass overrides only what it needs. Actor storage and Dispose are kept from
 * ExtensionDummyBase.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.DummyImpl
{
    public class TopicExtensionDummy : ExtensionDummyBase, Definition.ITopicExtension
    {
        #region ITopicExtension Members

        public virtual void BeforeAppend(TopicData newTopic)
        {
        }

        public virtual void BehindAppend(TopicData newTopic)
        {
        }

        public virtual void BeforeDelete(int ID)
        {
        }

        public virtual void BehindDelete(int ID, TopicView delTopic)
        {
        }

        public virtual void BeforeUpdate(TopicData newTopic)
        {
        }

        public virtual void BehindUpdate(TopicData newTopic)
        {
        }

        /// <summary>
        /// An override sees the topic ID and deltaCount but cannot change either, since both are
        /// ints passed by value.
        /// </summary>
        public virtual void BeforeUpdateClickCount(int topicID, int deltaCount)
        {
        }

        /// <summary>
        /// Receives the same topic ID and delta as the Before hook; with an empty body, nothing
        /// about the click count changes here.
        /// </summary>
        public virtual void BehindUpdateClickCount(int topicID, int deltaCount)
        {
        }

        public virtual void BeforeGetTopicList(TopicWhereCondition wc)
        {
        }

        /// <summary>
        /// Also gets the fetched topic rows together with the condition used to fetch them.
        /// </summary>
        public virtual void BehindGetTopicList(TopicWhereCondition wc, IList<TopicRoww> topicList)
        {
        }

        public virtual void BeforeViewTopic(int ID)
        {
        }

        /// <summary>
        /// Gets the viewed topic along with its ID.
        /// </summary>
        public virtual void BehindViewTopic(int ID, TopicView topic)
        {
        }
        #endregion
    }
}
