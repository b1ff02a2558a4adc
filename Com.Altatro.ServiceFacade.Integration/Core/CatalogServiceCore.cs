/*
 * Runs catalog operations with no extension hooks. Each method asks MyDBTaskFactory for a new
 * catalog DB task, passes its arguments through unchanged and returns that task's result.
 * CatalogServiceProxy creates one of these per call and wraps it with hooks.
 */
using System.Collections.Generic;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Core
{
    internal class CatalogServiceCore : ServiceBase, ICatalogService
    {
        public CatalogServiceCore()
        {
        }

        #region ICatalogService Members

        public void Append(CatalogData newCatalog)
        {
            MyDBTaskFactory.CreateCatalogDBTask().Append(newCatalog);
        }

        /// <summary>
        /// No ID check happens here; CatalogServiceProxy.Delete returns early for ID &lt;= 0 before
        /// this runs.
        /// </summary>
        public void Delete(int ID)
        {
            MyDBTaskFactory.CreateCatalogDBTask().Delete(ID);
        }

        public void Update(CatalogData newCatalog)
        {
            MyDBTaskFactory.CreateCatalogDBTask().Update(newCatalog);
        }

        public IList<CatalogRoww> GetCatalogList(CatalogWhereCondition wc, out int totalCount)
        {
            return MyDBTaskFactory.CreateCatalogDBTask().GetCatalogList(wc, out totalCount);
        }

        public CatalogView ViewCatalog(int ID)
        {
            return MyDBTaskFactory.CreateCatalogDBTask().ViewCatalog(ID);
        }

        #endregion
    }
}
