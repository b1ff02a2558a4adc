/*
 * Caches reply list queries for two minutes and drops a topic's cached lists whenever a reply to
 * that topic is appended or updated through the wrapped service. Each list key ends with a topic
 * marker, and invalidation finds keys by scanning the whole application cache for the type prefix
 * plus that marker. Delete throws NotSupportedException, and ViewReply returns null without asking
 * the wrapped service. The constructor passes CurrentActor on, and Dispose clears it and releases
 * the wrapped service.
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
    class ReplyServiceHttpd
        : ServiceBaseHttpd
        , IReplyService
    {
        private IReplyService m_realServ = null;

        public ReplyServiceHttpd(IReplyService realServ)
        {
            m_realServ = realServ;
            m_realServ.CurrentActor = CurrentActor;
        }

        #region IReplyService 成员
        public void Append(ReplyData newReply)
        {
            m_realServ.Append(newReply);
            // The write goes through first, so the next list read for that topic misses the cache
            // and fetches fresh data.
            ClearCache(newReply.ParentTopicID); //清除父主题的回复缓存；
        }

        public void Delete(int ID)
        {
            throw new NotSupportedException();
        }

        public void Update(ReplyData newReply)
        {
            m_realServ.Update(newReply);
            ClearCache(newReply.ParentTopicID);//清除父主题的回复缓存；
        }

        public IList<ReplyView> ViewReplyList(ReplyWhereCondition wc, out int totalRecords)
        {
            if (wc == null)
                throw new ArgumentNullException("查询条件为空");

            totalRecords = -1; //缓存机制里，总记录数无效
            // With ParentTopicID 7 the key is the prefix, the condition key, then "::__TopicID =
            // 7", which ClearCache(7) looks for.
            string cachingKey = GetCachingKey(wc.GetCacheKey()) + "::__TopicID = " + wc.ParentTopicID; // 增加主贴号条件，是为了安全删除及清除缓存；---也即：一个主贴号的下的缓存；

            IList<Com.Altatro.Model.Msg.ReplyView> rslt=  HttpContext.Current.Cache[cachingKey] as List<ReplyView>;

            if (rslt == null)
            {
                rslt = m_realServ.ViewReplyList(wc, out totalRecords);
                // Absolute two-minute expiry bounds how stale a list can be when it is not cleared
                // explicitly.
                HttpContext.Current.Cache.Insert(cachingKey, rslt, null, DateTime.Now.AddMinutes(2), System.Web.Caching.Cache.NoSlidingExpiration);
            }

            return rslt;
        }

        public ReplyView ViewReply(int ID)
        {
            return null;
        }
        #endregion

        public string GetCachingKey(string cachingKey)
        {
            if (string.IsNullOrEmpty(cachingKey))
                throw new Exception("缓存关键字为空");

            return STR_CachingKeyPrefix + cachingKey;
        }

        /// <summary>
        /// Removes every entry whose key starts with this type's prefix, whatever topic it belongs
        /// to.
        /// </summary>
        private void ClearCache()
        {
            System.Collections.IDictionaryEnumerator iter = HttpContext.Current.Cache.GetEnumerator();
            // Keys are collected first and removed afterwards, so the cache is not changed while
            // it is being enumerated.
            IList<String> toDeletes = new List<string>();

            while (iter.MoveNext())
            {
                string stringKey = Convert.ToString(iter.Key);
                if (stringKey.IndexOf(STR_CachingKeyPrefix) == 0)
                    toDeletes.Add(stringKey);
            }

            foreach (var item in toDeletes)
            {
                HttpContext.Current.Cache.Remove(item);
            }
        }

        private void ClearCache(int topicID)
        {
            // IDs of zero or below return at once and nothing is removed.
            if (topicID <= 0)
                return;

            System.Collections.IDictionaryEnumerator iter = HttpContext.Current.Cache.GetEnumerator();
            IList<String> toDeletes = new List<string>();

            while (iter.MoveNext())
            {
                string stringKey = Convert.ToString(iter.Key);
                // The marker is matched anywhere in the key, so clearing topic 1 also removes keys
                // containing "::__TopicID = 12".
                if (stringKey.IndexOf(STR_CachingKeyPrefix) == 0 && stringKey.IndexOf("::__TopicID = " + topicID) != -1)
                    toDeletes.Add(stringKey);
            }

            foreach (var item in toDeletes)
            {
                HttpContext.Current.Cache.Remove(item);
            }

        }


        public override void Dispose()
        {
            base.Dispose();
            // The base cleanup runs before the actor is cleared and the wrapped service is
            // released.
            m_realServ.CurrentActor = null;
            m_realServ = null;
        }

        private static readonly string STR_CachingKeyPrefix = "_" + typeof(ReplyServiceHttpd).FullName + "::";
    }
}
