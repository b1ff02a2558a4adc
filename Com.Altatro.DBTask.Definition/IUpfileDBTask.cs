/*
 * Declares Upfile storage: append one item or a list, delete by ID, and a list for any
 * IWhereCondition with the match total as out parameter.
 */
using System.Collections.Generic;

using Com.Altatro.Model;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// “附件”的数据库任务
    /// </summary>
    public interface IUpfileDBTask : IDBTask
    {
        void Append(UpfileData newUpfile);
        void Append(IList<UpfileData> newUpfileList);
        IList<UpfileView> ViewUpfileList(IWhereCondition wc, out int totalRecords);
        void Delete(int ID);
    }
}
