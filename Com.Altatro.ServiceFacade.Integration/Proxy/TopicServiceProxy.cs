/*
 * Wraps the topic operations (append, delete, update, click-count update, list and single view) in
 * extension hooks. Each call creates a new TopicServiceCore and a new extension, gives both this
 * proxy's CurrentActor, and runs the Before hook, the core call and the Behind hook in that order.
 * The using blocks dispose both objects. Only ViewTopic guards against non-positive IDs.
 */
using System.Collections.Generic;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Integration.Core;
using Com.Altatro.Extension.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Proxy
{
    public class TopicServiceProxy : ServiceBase, ITopicService
    {
        #region ITopicService 成员


        public void Append(TopicData newTopic)
        {
            //1. 进行功能调用
            using (ITopicService service = new TopicServiceCore())
            using (ITopicExtension extension = MyExtensionFactory.CreateTopicExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeAppend(newTopic);
                service.Append(newTopic);
                extension.BehindAppend(newTopic);
            }
        }

        public void Delete(int ID)
        {
            //1. 进行功能调用
            using (ITopicService service = new TopicServiceCore())
            using (ITopicExtension extension = MyExtensionFactory.CreateTopicExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                // The topic is fetched before the delete so that BehindDelete can receive the
                // removed record. There is no ID or null check here. The hooks and the delete run
                // even when nothing is found, and delTopic is then null.
                TopicView delTopic = service.ViewTopic(ID);

                extension.BeforeDelete(ID);
                service.Delete(ID);
                extension.BehindDelete(ID, delTopic);
            }
        }

        public void Update(TopicData newTopic)
        {
            //1. 进行功能调用
            using (ITopicService service = new TopicServiceCore())
            using (ITopicExtension extension = MyExtensionFactory.CreateTopicExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeUpdate(newTopic);
                service.Update(newTopic);
                extension.BehindUpdate(newTopic);
            }
        }

        public void UpdateClickCount(int topicID, int deltaCount)
        {
            //1. 进行功能调用
            using (ITopicService service = new TopicServiceCore())
            using (ITopicExtension extension = MyExtensionFactory.CreateTopicExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                // Both click-count hooks receive the same topic ID and delta that the core
                // applies.
                extension.BeforeUpdateClickCount(topicID, deltaCount);
                service.UpdateClickCount(topicID,deltaCount);
                extension.BehindUpdateClickCount(topicID, deltaCount);
            }
        }

        public System.Collections.Generic.IList<TopicRoww> GetTopicList(TopicWhereCondition wc, out int totalRecords)
        {
            // The zero is overwritten by the core call's out argument.
            totalRecords = 0;
            IList<TopicRoww> retResult = null;

            //1. 进行功能调用
            using (ITopicService service = new TopicServiceCore())
            using (ITopicExtension extension = MyExtensionFactory.CreateTopicExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeGetTopicList(wc);
                retResult = service.GetTopicList(wc, out totalRecords);
                // The Behind hook gets the list that is returned, so any change it makes to the
                // list reaches the caller.
                extension.BehindGetTopicList(wc,retResult);
            }
            return retResult;
        }

        public TopicView ViewTopic(int ID)
        {
            // IDs of zero or below return null before any service, extension or hook is created.
            if (ID <= 0)
                return null;

            TopicView retResult = null;

            //1. 进行功能调用
            using (ITopicService service = new TopicServiceCore())
            using (ITopicExtension extension = MyExtensionFactory.CreateTopicExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeViewTopic(ID);
                retResult = service.ViewTopic(ID);
                // The Behind hook also runs when the core finds no topic and retResult is null.
                extension.BehindViewTopic(ID, retResult);
            }
            return retResult;
        }

        #endregion
    }
}
