/*
 * Wraps another ITopicService and keeps its read results in the ASP.NET cache for two minutes,
 * under keys that start with a prefix built from this type's name. Topic lists are cached per
 * query condition and tagged with their parent catalog ID; single topic views are tagged with the
 * topic ID. Writes go to the wrapped service first and then remove the cached entries tagged with
 * the affected topic or catalog, so the next reads reload them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model;
using System.Web;

namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd
{
    internal class TopicServiceHttpd : ServiceBaseHttpd, ITopicService
    {
        private ITopicService m_realServ = null;

        //"::__" 前缀不与其他 CachingKey 冲突
        static private readonly string
            STR_CachingKeyPrefix = "_"+typeof(TopicServiceHttpd).ToString()+"::";

        public TopicServiceHttpd(ITopicService realServ)
        {
            this.m_realServ = realServ;
            // Passes this wrapper's CurrentActor on to the wrapped service, so it acts for the
            // same actor.
            this.m_realServ.CurrentActor = this.CurrentActor;
        }

        public void Append(TopicData newTopic)
        {
            m_realServ.Append(newTopic);
            // Only list entries for the new topic's catalog are removed; a catalog ID of zero or
            // less removes nothing.
            ClearCache_ByParentCatalogID(newTopic.ParentCatalogID);
        }

        public void Delete(int ID)
        {
            // Deletion is not offered through this wrapper; every call throws.
            throw new NotSupportedException();
        }

        public void Update(TopicData newTopic)
        {
            m_realServ.Update(newTopic);
            ClearCache_ByID(newTopic.ID);
            ClearCache_ByParentCatalogID(newTopic.ParentCatalogID);
        }

        public void UpdateClickCount(int topicID, int deltaCount)
        {
            // Non-positive topic IDs and a zero delta return without calling the wrapped service.
            if(topicID <= 0) return;
            if(deltaCount == 0) return;

            
            m_realServ.UpdateClickCount(topicID, deltaCount);
        }

        public IList<TopicRoww> GetTopicList(TopicWhereCondition wc, out int totalRecords)
        {
            if(wc == null)
                throw new ArgumentNullException("查询条件为空");

            // Stays -1 when the list comes from the cache, because only the list itself is stored;
            // only a fresh load sets the real total.
            totalRecords = -1;

            //首先从缓存查找
            String useCache = GetCachingKey(wc.GetCacheKey() + "::__ParentCatalogID = " + wc.ParentCatalogID);
            IList<TopicRoww> retVal = HttpContext.Current.Cache[useCache] as List<TopicRoww>;
            if(retVal == null)
            {
                //不存在则装载
                retVal = m_realServ.GetTopicList(wc, out totalRecords);
                HttpContext.Current.Cache.Insert(useCache /*这个key用唯一的wc构造*/,
                                                 retVal,
                                                 null,
                                                 DateTime.Now.AddMinutes(2),
                                                 System.Web.Caching.Cache.NoSlidingExpiration);
            }

            return retVal;
        }

        public TopicView ViewTopic(int ID)
        {
            String useCache = GetCachingKey("TopicView.ID = " + ID);
            TopicView retVal = HttpContext.Current.Cache[useCache] as TopicView;
            if(retVal == null)
            {
                retVal = m_realServ.ViewTopic(ID);
                // Only non-null views are cached, so an ID with no topic is queried from the
                // wrapped service on every call.
                if(retVal != null)
                {
                    HttpContext.Current.Cache.Insert(useCache,
                                                     retVal,
                                                     null,
                                                     DateTime.Now.AddMinutes(2),
                                                     System.Web.Caching.Cache.NoSlidingExpiration);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Every key of this service passes through here. The clearing methods rely on the
        /// type-name prefix to tell this service's entries apart from others in the shared cache.
        /// Empty input throws.
        /// </summary>
        public string GetCachingKey(string cachingKey)
        {
            if(String.IsNullOrEmpty(cachingKey))
                throw new Exception("缓存关键字为空");

            return STR_CachingKeyPrefix + cachingKey;
        }
        private void ClearCache()
        {
            IDictionaryEnumerator it = HttpContext.Current.Cache.GetEnumerator();
            IList<string> cacheKeyList = new List<string>();
            while(it.MoveNext())
            {
                String cacheKey = Convert.ToString(it.Key);
                if(cacheKey.IndexOf(STR_CachingKeyPrefix) == 0)
                    cacheKeyList.Add(cacheKey);
            }

            // Keys are gathered during the walk and removed afterwards, so the cache is not
            // changed while its enumerator is in use.
            foreach(String cacheKey in cacheKeyList)
                HttpContext.Current.Cache.Remove(cacheKey);
        }
        private void ClearCache_ByID(int ID)
        {
            if(ID <= 0) return;
            IDictionaryEnumerator it = HttpContext.Current.Cache.GetEnumerator();
            IList<string> cacheKeyList = new List<string>();
            while(it.MoveNext())
            {
                String cacheKey = Convert.ToString(it.Key);
                // Matching is by substring, so ID 1 also removes the cached views of 10, 12, 100
                // and so on; the extra removals only cause reloads.
                if(cacheKey.IndexOf(STR_CachingKeyPrefix) == 0
                   && cacheKey.IndexOf("TopicView.ID = " + ID/*key的值*/) != -1)
                    cacheKeyList.Add(cacheKey);
            }

            foreach(String cacheKey in cacheKeyList)
                HttpContext.Current.Cache.Remove(cacheKey);
        }
        private void ClearCache_ByParentCatalogID(int parentCatalogID)
        {
            if(parentCatalogID <= 0) return;
            IDictionaryEnumerator it = HttpContext.Current.Cache.GetEnumerator();
            IList<string> cacheKeyList = new List<string>();

            while(it.MoveNext())
            {
                String cacheKey = Convert.ToString(it.Key);
                // The same substring rule applies: catalog 5 also clears the lists of 50, 512 and
                // any other ID starting with 5.
                if(//过滤条件
                    cacheKey.IndexOf(STR_CachingKeyPrefix) == 0 //本服务类缓存
                    && cacheKey.IndexOf("::__ParentCatalogID = " + parentCatalogID/*key的值*/) != -1)
                    cacheKeyList.Add(cacheKey);
            }

            foreach(String cacheKey in cacheKeyList)
                HttpContext.Current.Cache.Remove(cacheKey);
        }

        public override void Dispose()
        {
            base.Dispose ();
            // Unlinks the actor from the wrapped service before dropping the reference; this
            // wrapper must not be used after Dispose.
            m_realServ.CurrentActor = null;
            m_realServ = null;
        }
    }
}
