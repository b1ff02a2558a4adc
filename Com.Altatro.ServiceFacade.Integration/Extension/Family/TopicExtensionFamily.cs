/*
 * Presents a list of ITopicExtension objects as one ITopicExtension: every hook forwards its
 * arguments unchanged to each extension in InnerExtensionList, in list order. Nothing is caught,
 * so an exception from one extension ends the loop, skips the later extensions and reaches the
 * caller. With an empty list every hook does nothing.
 */
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    class TopicExtensionFamily : ExtensionFamilyBase<ITopicExtension>, ITopicExtension
    {
        /// <summary>
        /// CheckingContentTests shows TopicExtensionImpl throwing from BeforeAppend on incomplete
        /// data; in this family such a throw stops the remaining extensions.
        /// </summary>
        public void BeforeAppend(TopicData newTopic)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BeforeAppend(newTopic);
            }
        }

        public void BehindAppend(TopicData newTopic)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BehindAppend(newTopic);
            }
        }

        public void BeforeDelete(int ID)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BeforeDelete(ID);
            }
        }

        /// <summary>
        /// Forwards delTopic exactly as the caller supplied it, alongside the ID.
        /// </summary>
        public void BehindDelete(int ID, TopicView delTopic)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BehindDelete(ID, delTopic);
            }
        }

        public void BeforeUpdate(TopicData newTopic)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BeforeUpdate(newTopic);
            }
        }

        public void BehindUpdate(TopicData newTopic)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BehindUpdate(newTopic);
            }
        }

        public void BeforeUpdateClickCount(int topicID, int deltaCount)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BeforeUpdateClickCount(topicID, deltaCount);
            }
        }

        /// <summary>
        /// deltaCount goes out as given, zero or negative included; nothing here sums or checks it.
        /// </summary>
        public void BehindUpdateClickCount(int topicID, int deltaCount)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BehindUpdateClickCount(topicID, deltaCount);
            }
        }

        public void BeforeGetTopicList(TopicWhereCondition wc)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BeforeGetTopicList(wc);
            }
        }

        /// <summary>
        /// Every extension gets the same rowwList object, so items one adds or removes are seen by
        /// the next and by the caller.
        /// </summary>
        public void BehindGetTopicList(TopicWhereCondition wc, IList<TopicRoww> rowwList)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BehindGetTopicList(wc, rowwList);
            }
        }

        public void BeforeViewTopic(int ID)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BeforeViewTopic(ID);
            }
        }

        public void BehindViewTopic(int ID, TopicView view)
        {
            foreach (ITopicExtension currExt in InnerExtensionList)
            {
                currExt.BehindViewTopic(ID, view);
            }
        }
    }
}
