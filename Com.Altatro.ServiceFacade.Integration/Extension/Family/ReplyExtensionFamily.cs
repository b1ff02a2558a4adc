/*
 * Fans each reply hook out to every extension in InnerExtensionList, in list order, with the
 * arguments unchanged. It covers Before/Behind pairs for append, delete, update, list view and
 * single view. The Behind variants for delete and the views also carry the reply data involved. A
 * throw from one member stops the loop, so the remaining members miss that hook. With an empty
 * list, each hook does nothing.
 */
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    internal class ReplyExtensionFamily : ExtensionFamilyBase<IReplyExtension>, IReplyExtension
    {

        public void BeforeAppend(ReplyData newReply)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BeforeAppend(newReply);
            }
        }

        public void BehindAppend(ReplyData newReply)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BehindAppend(newReply);
            }
        }

        public void BeforeDelete(int ID)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BeforeDelete(ID);
            }
        }

        /// <summary>
        /// delView is forwarded without a null check, so members see whatever the caller captured
        /// for the deleted reply.
        /// </summary>
        public void BehindDelete(int ID, ReplyView delView)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BehindDelete(ID, delView);
            }
        }

        public void BeforeUpdate(ReplyData newReply)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BeforeUpdate(newReply);
            }
        }

        public void BehindUpdate(ReplyData newReply)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BehindUpdate(newReply);
            }
        }

        public void BeforeViewReplyList(ReplyWhereCondition wc)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BeforeViewReplyList(wc);
            }
        }

        /// <summary>
        /// Every member receives the same IList reference, so a change one member makes to the list
        /// reaches later members and the caller.
        /// </summary>
        public void BehindViewReplyList(ReplyWhereCondition wc, IList<ReplyView> viewList)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BehindViewReplyList(wc, viewList);
            }
        }

        public void BeforeViewReply(int ID)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BeforeViewReply(ID);
            }
        }

        public void BehindViewReply(int ID, ReplyView reply)
        {
            foreach (IReplyExtension currExt in InnerExtensionList)
            {
                currExt.BehindViewReply(ID, reply);
            }
        }
    }
}
