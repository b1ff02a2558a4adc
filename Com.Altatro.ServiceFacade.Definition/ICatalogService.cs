/*
 * Declares the catalog service with the same append, update, delete, filtered list with out total,
 * and view operations as the catalog storage task.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Definition
{
    /// <summary>
    /// “版块”服务
    /// </summary>
    public interface ICatalogService : IService
    {
        void Append(CatalogData newCatalog);
        void Delete(int ID);
        void Update(CatalogData newCatalog);
        IList<CatalogRoww> GetCatalogList(CatalogWhereCondition wc, out int totalRecords);
        CatalogView ViewCatalog(int ID);
    }
}
