/*
 * Declares catalog storage operations: append, update, delete by ID, a filtered list returning the
 * match total through an out parameter, and a single view.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// “版块”的数据库任务
    /// </summary>
    public interface ICatalogDBTask : IDBTask
    {
        void Append(CatalogData newCatalog);
        void Delete(int ID);
        void Update(CatalogData newCatalog);
        IList<CatalogRoww> GetCatalogList(CatalogWhereCondition wc, out int totalRecords);
        CatalogView ViewCatalog(int ID);
    }
}
