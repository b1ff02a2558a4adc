/*
 * Empty reply extension: each IReplyExtension hook is an empty virtual method that subclasses may
 * override. CurrentActor and Dispose come from ExtensionDummyBase.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.DummyImpl
{
    public class ReplyExtensionDummy : ExtensionDummyBase, Definition.IReplyExtension
    {
        #region IReplyExtension Members

        public virtual void BeforeAppend(ReplyData newReply)
        {
        }

        public virtual void BehindAppend(ReplyData newReply)
        {
        }

        public virtual void BeforeDelete(int ID)
        {
        }

        /// <summary>
        /// Gets the deleted reply's view as well as its ID, unlike BeforeDelete, which has only the
        /// ID.
        /// </summary>
        public virtual void BehindDelete(int ID, ReplyView delReply)
        {
        }

        public virtual void BeforeUpdate(ReplyData newReply)
        {
        }

        public virtual void BehindUpdate(ReplyData newReply)
        {
        }

        public virtual void BeforeViewReplyList(ReplyWhereCondition wc)
        {
        }

        public virtual void BehindViewReplyList(ReplyWhereCondition wc, IList<ReplyView> replyList)
        {
        }

        public virtual void BeforeViewReply(int ID)
        {
        }

        /// <summary>
        /// The reply parameter is named view here; through the interface it is named reply.
        /// </summary>
        public virtual void BehindViewReply(int ID, ReplyView view)
        {
        }
        #endregion
    }
}
