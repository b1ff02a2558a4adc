/*
 * Wraps reply operations in extension hooks. Each call creates a new ReplyServiceCore and a new
 * extension, copies the actor to both, and runs the Before hook, the core call and the Behind hook
 * in order. The using blocks dispose both objects. Delete is the exception to this pattern: it
 * rejects non-positive IDs and loads the reply before anything else. ViewReply is not available
 * through this proxy.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Core;
using Com.Altatro.Extension.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Proxy
{
    public class ReplyServiceProxy : ServiceBase, IReplyService
    {
        #region IReplyService 成员

        public void Append(ReplyData newReply)
        {
            //1. 进行功能调用
            using (IReplyService service = new ReplyServiceCore())
            using (IReplyExtension extension = MyExtensionFactory.CreateReplyExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeAppend(newReply);
                service.Append(newReply);
                extension.BehindAppend(newReply);
            }
        }

        public void Delete(int ID)
        {
            // A non-positive ID returns before any service or extension is created.
            if (ID <= 0)
                return;
            //1. 进行功能调用
            using (IReplyService service = new ReplyServiceCore())
            using (IReplyExtension extension = MyExtensionFactory.CreateReplyExtension())
            {
                // The reply is read before deletion because BehindDelete needs the removed record,
                // and it cannot be read after service.Delete.
                ReplyView delReply = service.ViewReply(ID);

                // When no reply is found, the call ends quietly. No hook runs and nothing is
                // deleted.
                if(delReply==null)
                    return;

                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeDelete(ID);
                service.Delete(ID);
                extension.BehindDelete(ID, delReply);
            }
        }

        public void Update(ReplyData newReply)
        {
            //1. 进行功能调用
            using (IReplyService service = new ReplyServiceCore())
            using (IReplyExtension extension = MyExtensionFactory.CreateReplyExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeUpdate(newReply);
                service.Update(newReply);
                extension.BehindUpdate(newReply);
            }
        }

        public IList<ReplyView> ViewReplyList(ReplyWhereCondition wc, out int totalRecords)
        {
            IList<ReplyView> retResult = null;

            //1. 进行功能调用
            using (IReplyService service = new ReplyServiceCore())
            using (IReplyExtension extension = MyExtensionFactory.CreateReplyExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                // An extension may adjust wc here, before the core uses it for the query.
                extension.BeforeViewReplyList(wc);
                retResult = service.ViewReplyList(wc, out totalRecords);
                extension.BehindViewReplyList(wc, retResult);
            }
            return retResult;
        }

        public ReplyView ViewReply(int ID)
        {
            // Always throws, so callers must read single replies some other way than this proxy.
            throw new NotSupportedException();
        }

        #endregion
    }
}
