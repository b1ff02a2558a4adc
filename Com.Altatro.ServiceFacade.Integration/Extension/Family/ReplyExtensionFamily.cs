using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    /// <summary>
    /// Composite that forwards each reply hook to every extension in InnerExtensionList, in list
    /// order, so the proxy talks to a single IReplyExtension. An exception from any extension stops
    /// the loop and reaches the caller; the rest are not called.
    /// </summary>
    internal class ReplyExtensionFamily : ExtensionFamilyBase<IReplyExtension>, IReplyExtension
    {

        /// <summary>
        /// Extensions are called one after another on the same thread; none is skipped unless an
        /// earlier one throws.
        /// </summary>
        public void BeforeAppend(ReplyData newReply)
        {
            // The using block disposes the enumerator even if an extension throws.
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BeforeAppend(newReply);
                }
            }
        }

        public void BehindAppend(ReplyData newReply)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BehindAppend(newReply);
                }
            }
        }

        public void BeforeDelete(int ID)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BeforeDelete(ID);
                }
            }
        }

        /// <summary>
        /// delView is the caller's snapshot of the deleted reply; every extension receives the same
        /// ID and view.
        /// </summary>
        public void BehindDelete(int ID, ReplyView delView)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BehindDelete(ID, delView);
                }
            }
        }

        public void BeforeUpdate(ReplyData newReply)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BeforeUpdate(newReply);
                }
            }
        }

        public void BehindUpdate(ReplyData newReply)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BehindUpdate(newReply);
                }
            }
        }

        public void BeforeViewReplyList(ReplyWhereCondition wc)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BeforeViewReplyList(wc);
                }
            }
        }

        /// <summary>
        /// Every extension receives the same wc and viewList arguments.
        /// </summary>
        public void BehindViewReplyList(ReplyWhereCondition wc, IList<ReplyView> viewList)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BehindViewReplyList(wc, viewList);
                }
            }
        }

        public void BeforeViewReply(int ID)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BeforeViewReply(ID);
                }
            }
        }

        public void BehindViewReply(int ID, ReplyView reply)
        {
            using (IEnumerator<IReplyExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IReplyExtension ext = otor.Current;
                    ext.BehindViewReply(ID, reply);
                }
            }
        }
    }
}
