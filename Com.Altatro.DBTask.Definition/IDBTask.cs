namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// 所有数据库任务的标记接口
    /// </summary>
    public interface IDBTask
    {
    }
}
