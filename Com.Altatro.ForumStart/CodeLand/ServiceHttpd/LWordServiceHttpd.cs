/*
 * Wraps another ILWordService for use inside an ASP.NET request and caches message-list queries in
 * the application-wide HttpContext cache. ViewLWordList stores each result for two minutes. The
 * cache key is a fixed class prefix plus the query condition's own cache key. Append forwards the
 * write and then drops every cached entry that carries the prefix, so the next list read goes back
 * to the wrapped service. The constructor hands the visitor-based actor to the wrapped service,
 * and Dispose detaches it again and releases the wrapped service.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;
using System.Web.Caching;
using System.Web;

namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd
{
    class LWordServiceHttpd :
        ServiceBaseHttpd ,
        ILWordService 
    {
        #region ILWordService Members

        public void Append(LWordData newLWord)
        {
            m_realServ.Append( newLWord );
            // Clearing runs only after Append returns, so a throwing Append leaves the cached
            // lists as they were.
            ClearCache();
        }

        public void Delete(int ID)
        {
            throw new NotSupportedException();
        }

        public IList<LWordView> ViewLWordList(LWordWhereCondition wc, out int totalRecords)
        {
            if( wc == null ) throw new ArgumentNullException("查询条件为空");
            // Stays -1 on a cache hit, because only the list is cached and not the record count.
            totalRecords = -1;

            //使用缓存技术
            const int CACHING_DURATION_MINUTES = 2;
            // An empty key from the condition makes GetCachingKey throw before the cache is
            // touched.
            string cacheKey = GetCachingKey( wc.GetCacheKey() );
            IList<LWordView> wordList = HttpContext.Current.Cache[cacheKey] as List<LWordView>;
            if( wordList == null )
            {
                wordList = m_realServ.ViewLWordList( wc , out totalRecords );
                // Absolute expiry two minutes from now with no sliding window. With no dependency,
                // the entry goes only when it expires, when ClearCache removes it or when the
                // cache evicts it.
                HttpContext.Current.Cache.Insert( 
                    cacheKey , 
                    wordList , 
                    null , 
                    DateTime.Now.AddMinutes(CACHING_DURATION_MINUTES) , 
                    System.Web.Caching.Cache.NoSlidingExpiration );
            }

            return wordList;
        }

        public LWordView ViewLWord(int ID)
        {
            // Zero or negative IDs return null without calling the wrapped service.
            if( ID <= 0 ) return null;
            return m_realServ.ViewLWord( ID );
        }

        #endregion

        private string GetCachingKey( string cachingKey )
        {
            if( String.IsNullOrEmpty(cachingKey) ) throw new Exception("缓存关键字为空");
            return LWordServiceHttpd.STR_CachingKeyPrefix + cachingKey;
        }

        private void ClearCache()
        {
            // Matching keys are gathered first and removed in a second pass, so the cache is not
            // modified while it is being enumerated. Entries are removed for all visitors, since
            // the cache is shared by the whole application.
            System.Collections.IDictionaryEnumerator enm = HttpContext.Current.Cache.GetEnumerator();
            IList<string> keyList = new List<string>();

            while( enm.MoveNext() )
            {
                string key = Convert.ToString( enm.Key );
                // IndexOf returning 0 means the key starts with the prefix, so only this class's
                // entries are selected.
                if( key.IndexOf( STR_CachingKeyPrefix ) == 0 ) 
                    keyList.Add( key );
            }

            foreach( string key in keyList )
            {
                HttpContext.Current.Cache.Remove( key );
            }
        }

        #region IDisposable Members

        public override void Dispose()
        {
            base.Dispose();
            // The actor is detached from the wrapped service before the reference to that service
            // is dropped.
            m_realServ.CurrentActor = null;
            m_realServ = null;
        }

        #endregion


        /// <summary>
        /// Marks the entries this class owns, so ClearCache can pick them out of the shared cache.
        /// </summary>
        private static readonly string STR_CachingKeyPrefix = "_Com.Altatro.ForumStart.CodeLand.ServiceHttpd.LWordServiceHttpd::";

        private ILWordService m_realServ = null;

        public LWordServiceHttpd( ILWordService realServ )
        {
            m_realServ = realServ;
            // Reading CurrentActor builds the actor from Visitor.Current on first access, so
            // construction needs a live request with session state.
            m_realServ.CurrentActor = CurrentActor;
        }

    }
}
