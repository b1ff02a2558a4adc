/*
 * Wraps a catalog service and keeps its read results in the ASP.NET application cache for two
 * minutes per key, while Append, Delete and Update throw NotSupportedException. The constructor
 * passes this wrapper's CurrentActor to the wrapped service, and Dispose clears it and drops the
 * reference. Each cache key is the type-specific prefix plus a key taken from the query condition
 * or built from the view ID.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.ServiceFacade;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;
using Com.Altatro.ServiceFacade.Definition;
using System.Web;


namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd
{
    class CatalogServiceHttpd
        : ServiceBaseHttpd
        , ICatalogService
    {
        private ICatalogService m_realServ = null;

        public CatalogServiceHttpd(ICatalogService realServ)
        {
            m_realServ = realServ;

            m_realServ.CurrentActor = CurrentActor;
        }
        #region ICatalogService

        public void Append(CatalogData newCatalog)
        {
            throw new NotSupportedException();
        }

        public void Delete(int catalogUID)
        {
            throw new NotSupportedException();
        }

        public void Update(CatalogData newCatalog)
        {
            throw new NotSupportedException();
        }

        public IList<CatalogRoww> GetCatalogList(CatalogWhereCondition wc, out int totalRecords)
        {
            if (wc == null)
                throw new ArgumentNullException("查询条件为空");

            // On a cache hit the caller gets -1; only a miss overwrites it with the wrapped
            // service's count.
            totalRecords = -1; //缓存机制里，总记录数无效
            string cachingKey = GetCachingKey(wc.GetCacheKey());

            // An entry that is absent, expired or not a List<CatalogRoww> yields null and counts
            // as a miss.
            IList<Com.Altatro.Model.Msg.CatalogRoww> rslt = HttpContext.Current.Cache[cachingKey] as List<CatalogRoww>;

            if (rslt == null)
            {
                rslt = m_realServ.GetCatalogList(wc, out totalRecords);
                // The expiry is absolute: the entry is dropped two minutes after insertion however
                // often it is read.
                HttpContext.Current.Cache.Insert(cachingKey, rslt, null, DateTime.Now.AddMinutes(2), System.Web.Caching.Cache.NoSlidingExpiration);
            }

            return rslt;
        }

        public CatalogView ViewCatalog(int ID)
        {
            string cachingKey = GetCachingKey(string.Format("CatalogView = {0}", ID));

            Com.Altatro.Model.Msg.CatalogView rslt = HttpContext.Current.Cache[cachingKey] as CatalogView;

            if (rslt == null)
            {
                rslt = m_realServ.ViewCatalog(ID);
                // Null views are not cached, so each lookup of an unknown ID goes to the wrapped
                // service again.
                if (rslt != null)
                    HttpContext.Current.Cache.Insert(cachingKey, rslt, null, DateTime.Now.AddMinutes(2), System.Web.Caching.Cache.NoSlidingExpiration);
            }

            return rslt;
        }
        #endregion


        /// <summary>
        /// Prefixing keeps these keys apart from other entries in the shared application cache; a
        /// null or empty key throws.
        /// </summary>
        public string GetCachingKey(string cachingKey)
        {
            if (string.IsNullOrEmpty(cachingKey))
                throw new Exception("缓存关键字为空");

            return STR_CachingKeyPrefix + cachingKey;
        }


        public override void Dispose()
        {
            base.Dispose();

            m_realServ.CurrentActor = null;
            m_realServ = null;
        }

        /// <summary>
        /// For example, ViewCatalog(5) uses the key
        /// "_Com.Altatro.ForumStart.CodeLand.ServiceHttpd.CatalogServiceHttpd::CatalogView = 5".
        /// </summary>
        private static readonly string STR_CachingKeyPrefix = "_" + typeof(CatalogServiceHttpd).FullName + "::";
    }
}
