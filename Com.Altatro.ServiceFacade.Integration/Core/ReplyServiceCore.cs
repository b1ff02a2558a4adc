/*
 * Hands reply operations to a reply task from MyDBTaskFactory.CreateReplyTask, with a new task for
 * each call and arguments and results passed through unchanged. Unlike the topic core, it makes no
 * ID checks, so zero or negative IDs reach the task as given.
 */
using System.Collections.Generic;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Core
{
    public class ReplyServiceCore:ServiceBase,IReplyService
    {
        public ReplyServiceCore()
        {
        }

        #region IReplyService Members

        public void Append(ReplyData newReply)
        {
            MyDBTaskFactory.CreateReplyTask().Append(newReply);
        }

        public void Delete(int ID)
        {
            MyDBTaskFactory.CreateReplyTask().Delete(ID);
        }

        public void Update(ReplyData newReply)
        {
            MyDBTaskFactory.CreateReplyTask().Update(newReply);
        }

        /// <summary>
        /// totalRecords is set by the task's own out parameter and is not changed here.
        /// </summary>
        public IList<ReplyView> ViewReplyList(ReplyWhereCondition wc, out int totalRecords)
        {
            return MyDBTaskFactory.CreateReplyTask().ViewReplyList(wc, out totalRecords);
        }

        public ReplyView ViewReply(int ID)
        {
            return MyDBTaskFactory.CreateReplyTask().ViewReply(ID);
        }

        #endregion
    }
}
