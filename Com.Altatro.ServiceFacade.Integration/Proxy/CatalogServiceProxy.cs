/*
 * Wraps each catalog operation in extension hooks. For each call it creates a new
 * CatalogServiceCore and a catalog extension from MyExtensionFactory, copies this proxy's
 * CurrentActor onto both, and then runs the Before hook, the core operation and the Behind hook in
 * that order. Both objects are disposed when the call ends, the extension first, even if a step
 * throws. Because the steps run in sequence, an exception in a Before hook prevents both the core
 * call and the Behind hook.
 */
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.ServiceFacade.Integration.Core;

namespace Com.Altatro.ServiceFacade.Integration.Proxy
{
    public class CatalogServiceProxy:ServiceBase,ICatalogService
    {
        public CatalogServiceProxy()
        {
        }

        #region ICatalogService Members

        public void Append(CatalogData newCatalog)
        {
            ICatalogService service = new CatalogServiceCore();
            ICatalogExtension ext = MyExtensionFactory.CreateCatalogExtension();
            using (service)
            {
                using (ext)
                {
                    // The actor is set before the first hook, so the extension and the core act
                    // for the same caller as this proxy.
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    ext.BeforeAppend(newCatalog);
                    service.Append(newCatalog);
                    ext.BehindAppend(newCatalog);
                }
            }
        }

        public void Delete(int ID)
        {
            // Non-positive IDs return here before any service or extension is created, so no hooks
            // fire.
            if (ID <= 0) return;

            ICatalogService service = new CatalogServiceCore();
            ICatalogExtension ext = MyExtensionFactory.CreateCatalogExtension();
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    // This read goes through the core rather than this proxy, so the view hooks
                    // are not fired. It is taken before Delete so that BehindDelete receives the
                    // catalog as it stood before removal.
                    CatalogView oldCatalog = service.ViewCatalog(ID);
                    ext.BeforeDelete(ID);
                    service.Delete(ID);
                    ext.BehindDelete(ID, oldCatalog);
                }
            }
        }

        public void Update(CatalogData newCatalog)
        {
            ICatalogService service = new CatalogServiceCore();
            ICatalogExtension ext = MyExtensionFactory.CreateCatalogExtension();
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    ext.BeforeUpdate(newCatalog);
                    service.Update(newCatalog);
                    ext.BehindUpdate(newCatalog);
                }
            }
        }

        public IList<CatalogRoww> GetCatalogList(CatalogWhereCondition wc, out int totalRecords)
        {
            ICatalogService service = new CatalogServiceCore();
            ICatalogExtension ext = MyExtensionFactory.CreateCatalogExtension();
            IList<CatalogRoww> lstCatalog = null;
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    // The Before hook sees wc before the query runs, and the Behind hook gets the
                    // same wc along with the resulting list.
                    ext.BeforeGetCatalogList(wc);
                    lstCatalog = service.GetCatalogList(wc, out totalRecords);
                    ext.BehindGetCatalogList(wc, lstCatalog);
                }
            }
            return lstCatalog;
        }

        public CatalogView ViewCatalog(int ID)
        {
            ICatalogService service = new CatalogServiceCore();
            ICatalogExtension ext = MyExtensionFactory.CreateCatalogExtension();
            CatalogView catalog = null;
            using (service)
            {
                using (ext)
                {
                    service.CurrentActor = CurrentActor;
                    ext.CurrentActor = CurrentActor;
                    ext.BeforeViewCatalog(ID);
                    catalog = service.ViewCatalog(ID);
                    // The Behind hook gets the same reference that is then returned, without any
                    // null check.
                    ext.BehindViewCatalog(ID, catalog);
                }
            }
            return catalog;
        }

        #endregion
    }
}
