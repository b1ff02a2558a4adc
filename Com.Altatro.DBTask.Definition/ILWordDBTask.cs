/*
 * Declares LWord storage: append, delete by ID, a filtered list with the match total as out
 * parameter, and a view by ID.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// “留言”的数据库任务
    /// </summary>
    public interface ILWordDBTask : IDBTask
    {
        void Append(LWordData newLWord);
        void Delete(int ID);
        IList<LWordView> ViewLWordList(LWordWhereCondition wc, out int totalRecords);
        LWordView ViewLWord(int ID);
    }
}
