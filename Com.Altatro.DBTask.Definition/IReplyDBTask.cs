/*
 * Declares Reply storage: append, update, delete by ID, a filtered list with the match total as
 * out parameter, and a view by ID.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// “回复”的数据库任务
    /// </summary>
    public interface IReplyDBTask : IDBTask
    {
        void Append(ReplyData newReply);
        void Delete(int ID);
        void Update(ReplyData newReply);
        IList<ReplyView> ViewReplyList(ReplyWhereCondition wc, out int totalRecords);
        ReplyView ViewReply(int ID);
    }
}
