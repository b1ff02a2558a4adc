/*
 * Declares Before and Behind hooks for appending, deleting, updating, listing and viewing a single
 * reply.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 与“回复”相关的扩展机制接口
    /// </summary>
    public interface IReplyExtension : IExtension
    {
        void BeforeAppend(ReplyData newReply);
        void BehindAppend(ReplyData newReply);
        void BeforeDelete(int ID);
        /// <summary>
        /// The Behind delete hook gets the deleted reply's view alongside its ID.
        /// </summary>
        void BehindDelete(int ID, ReplyView delReply);
        void BeforeUpdate(ReplyData newReply);
        void BehindUpdate(ReplyData newReply);
        void BeforeViewReplyList(ReplyWhereCondition wc);
        /// <summary>
        /// The Behind list hook also receives the fetched reply list.
        /// </summary>
        void BehindViewReplyList(ReplyWhereCondition wc, IList<ReplyView> replyList);
        void BeforeViewReply(int ID);
        void BehindViewReply(int ID, ReplyView reply);
    }
}
