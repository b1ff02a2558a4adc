/*
 * Declares the hook contract for catalog operations. Each operation has a Before method and a
 * Behind method. The Behind method also receives the operation's outcome where there is one, such
 * as the deleted catalog's view or the fetched row list.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 与“版块”相关的扩展机制接口
    /// </summary>
    public interface ICatalogExtension : IExtension
    {
        void BeforeAppend(CatalogData newCatalog);
        void BehindAppend(CatalogData newCatalog);
        void BeforeDelete(int ID);
        void BehindDelete(int ID, CatalogView delCatalog);
        void BeforeUpdate(CatalogData newCatalog);
        void BehindUpdate(CatalogData newCatalog);
        void BeforeGetCatalogList(CatalogWhereCondition wc);
        void BehindGetCatalogList(CatalogWhereCondition wc, IList<CatalogRoww> catalogList);
        void BeforeViewCatalog(int ID);
        void BehindViewCatalog(int ID, CatalogView catalog);
    }
}
