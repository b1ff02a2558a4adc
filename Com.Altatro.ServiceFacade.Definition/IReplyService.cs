/*
 * Declares the Reply service, mirroring the Reply storage task: append, update, delete by ID,
 * filtered list with out total, and a view.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Definition
{
    /// <summary>
    /// “回复”服务
    /// </summary>
    public interface IReplyService : IService
    {
        void Append(ReplyData newReply);
        void Delete(int ID);
        void Update(ReplyData newReply);
        IList<ReplyView> ViewReplyList(ReplyWhereCondition wc, out int totalRecords);
        ReplyView ViewReply(int ID);
    }
}
