/*
 * Declares one creation method per storage task, so a single factory supplies the RegTalker,
 * Catalog, Topic, Reply, Upfile and LWord tasks.
 */
namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// 用于创建各种数据库任务的工厂类型
    /// </summary>
    public interface IDBTaskFactory
    {
        IRegTalkerDBTask CreateRegTalkerDBTask();
        ICatalogDBTask CreateCatalogDBTask();
        ITopicDBTask CreateTopicDBTask();
        IReplyDBTask CreateReplyDBTask();
        IUpfileDBTask CreateUpfileDBTask();
        ILWordDBTask CreateLWordDBTask();
    }
}
