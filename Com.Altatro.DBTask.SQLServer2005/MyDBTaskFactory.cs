/*
 * Hands out the SQL Server task objects and, for topic, reply and LWord tasks, subscribes static
 * handlers that carry the side effects of an append or delete to other tables. A topic append
 * updates its catalog's last-topic summary and count and the poster's published count; a reply
 * append updates the topic's last reply and the poster's published count; an LWord append or
 * delete raises the poster's published or deleted count. Tasks created with new instead of these
 * methods have no handlers attached.
 */
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.Definition;
using Com.Altatro.DBTask.SQLServer2005.Events;

namespace Com.Altatro.DBTask.SQLServer2005
{
    public sealed class MyDBTaskFactory
    {
        /// <summary>
        /// The private constructor keeps the class to its static members.
        /// </summary>
        private MyDBTaskFactory()
        {
        }

        public static RegTalkerDBTaskImpl CreateRegTalkerDBTask()
        {
            return new RegTalkerDBTaskImpl();
        }

        public static CatalogDBTaskImpl CreateCatalogDBTask()
        {
            return new CatalogDBTaskImpl();
        }

        public static TopicDBTaskImpl CreateTopicDBTask()
        {
            TopicDBTaskImpl dbTask = new TopicDBTaskImpl();
            dbTask.AppendEvent += new TopicEventHandler(TopicDBTask_AppendEvent);
            return dbTask;
        }

        public static TopicUpfileDBTask CreateTopicUpfileDBTask()
        {
            return new TopicUpfileDBTask();
        }
        public static ReplyDBTaskImpl CreateReplyDBTask()
        {
            ReplyDBTaskImpl dbTask = new ReplyDBTaskImpl();

            dbTask.AppendEvent += new ReplyEventHandler(ReplyDBTask_AppendEvent);
            return dbTask;
        }
        public static ReplyUpfileDBTask CreateReplyUpfileDBTask()
        {
            return new ReplyUpfileDBTask();
        }
        public static UpfileDBTaskImpl CreateUpfileDBTask()
        {
            return new UpfileDBTaskImpl();
        }

        public static LWordDBTaskImpl CreateLWordDBTask()
        {
            LWordDBTaskImpl dbTask = new LWordDBTaskImpl();

            dbTask.AppendEvent += new LWordEventHandler(LWordDBTask_AppendEvent);
            dbTask.DeleteEvent += new LWordEventHandler(LWordDBTask_DeleteEvent);
            return dbTask;
        }

        #region Topic Event。 Append

        private static void TopicDBTask_AppendEvent(TopicDBTaskImpl dbTask, TopicEventArgs eventArgs)
        {
            if (eventArgs == null)
                return;

            // Each handler builds fresh task objects, and each of their calls opens and commits
            // its own session and transaction, so the two updates succeed or fail independently.
            new CatalogDBTaskImpl().UpdateLastTopic(eventArgs.CurrentTopic);
            new RegTalkerDBTaskImpl().UpdatePubCount(eventArgs.CurrentTopic.PostTalker.ID, 1);
        }
        #endregion

        #region Reply Event。 Append

        private static void ReplyDBTask_AppendEvent(ReplyDBTaskImpl dbTask, ReplyEventArgs eventArgs)
        {
            if (eventArgs == null)
                return;

            // This TopicDBTaskImpl is created directly, so it has no AppendEvent handler attached.
            new TopicDBTaskImpl().UpdateLastReply(eventArgs.CurrentReply);
            new RegTalkerDBTaskImpl().UpdatePubCount(eventArgs.CurrentReply.PostTalker.ID, 1);
        }
        #endregion

        #region LWord Event。 Append/Delete

        /// <summary>
        /// An LWord append or delete touches only the poster's published or deleted count.
        /// </summary>
        private static void LWordDBTask_AppendEvent(LWordDBTaskImpl lwordDBTask, LWordEventArgs eventArgs)
        {
            if (eventArgs == null)
                return;

            // UpdatePubCount ignores a talker ID of 0 or less, so an LWord without a positive
            // PostTalkerID changes no count.
            new RegTalkerDBTaskImpl().UpdatePubCount(eventArgs.CurrentLWord.PostTalkerID, 1);
        }

        private static void LWordDBTask_DeleteEvent(LWordDBTaskImpl lwordDBTask, LWordEventArgs eventArgs)
        {
            if (eventArgs == null)
                return;

            new RegTalkerDBTaskImpl().UpdateDelCount(eventArgs.CurrentLWord.PostTalkerID, 1);
        }
        #endregion
    }
}
