/*
 * Implements IDBTaskFactory by passing each request for a task object (talker, catalog, topic,
 * reply, attachment and message book) to the matching static method of MyDBTaskFactory, so whether
 * the returned object is shared or new is decided there.
 */
using NHibernate;
using Com.Altatro.DBTask.Definition;

namespace Com.Altatro.DBTask.SQLServer2005
{
    public class DBTaskFactoryImpl : IDBTaskFactory
    {
        /// <summary>
        /// The class keeps no fields, so every instance forwards to the same static factory.
        /// </summary>
        public DBTaskFactoryImpl()
        { }

        public IRegTalkerDBTask CreateRegTalkerDBTask()
        {
            return MyDBTaskFactory.CreateRegTalkerDBTask();
        }
        
        public ICatalogDBTask CreateCatalogDBTask()
        {
            return MyDBTaskFactory.CreateCatalogDBTask();
        }

        public ITopicDBTask CreateTopicDBTask()
        {
            return MyDBTaskFactory.CreateTopicDBTask();
        }

        public IReplyDBTask CreateReplyDBTask()
        {
            return MyDBTaskFactory.CreateReplyDBTask();
        }

        /// <summary>
        /// 附件操作接口
        /// </summary>
        /// <returns></returns>
        public IUpfileDBTask CreateUpfileDBTask()
        {
            return MyDBTaskFactory.CreateUpfileDBTask();
        }
        /// <summary>
        /// 留言本操作接口
        /// </summary>
        /// <returns></returns>
        public ILWordDBTask CreateLWordDBTask()
        {
            return MyDBTaskFactory.CreateLWordDBTask();
        }
    }
}
