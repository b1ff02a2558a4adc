/*
 * Routes a where condition to the fetcher for its runtime type and returns that fetcher's result
 * as object, which callers cast to the list type they expect. Each call creates a new fetcher, and
 * totalRecords is whatever that fetcher sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
    /// <summary>
    /// （自用）列表检索器
    /// </summary>
    sealed class MyListFetcher
    {
        /// <summary>
        /// The private constructor leaves only the static Fetch usable.
        /// </summary>
        private MyListFetcher() { }

        public static object Fetch(IWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;

            // Branches are tried in order and the first type test that succeeds wins; a null
            // condition fails every is test.
            if (wc is CatalogWhereCondition)
            {
                IListFetcher<CatalogWhereCondition, IList<CatalogEntity>> fetcher = new CatalogListFetcher();
                return fetcher.Fetch((CatalogWhereCondition)wc, out totalRecords);
            }
            else if (wc is TopicWhereCondition)
            {
                IListFetcher<TopicWhereCondition, IList<TopicEntity>> fetcher = new TopicListFetcher();
                return fetcher.Fetch((TopicWhereCondition)wc, out totalRecords);
            }
            else if (wc is ReplyWhereCondition)
            {
                // Reply and upfile conditions yield a non-generic IList.
                IListFetcher<ReplyWhereCondition, IList> fetcher = new TalkerReplyListFetcher();
                return fetcher.Fetch((ReplyWhereCondition)wc, out totalRecords);
            }
            else if (wc is TopicUpfileWhereCondition)
            {
                IListFetcher<TopicUpfileWhereCondition, IList> fetcher = new TopicUpfileListFetcher();
                return fetcher.Fetch((TopicUpfileWhereCondition)wc, out totalRecords);
            }
            else if (wc is ReplyUpfileWhereCondition)
            {
                IListFetcher<ReplyUpfileWhereCondition, IList> fetcher = new ReplyUpfileListFetcher();
                return fetcher.Fetch((ReplyUpfileWhereCondition)wc, out totalRecords);
            }
            else if (wc is LWordWhereCondition)
            {
                IListFetcher<LWordWhereCondition, IList<LWordEntity>> fetcher = new LWordFetcher();
                return fetcher.Fetch((LWordWhereCondition)wc, out totalRecords);
            }
            else
            {
                // Unknown condition types, and null, end here with a plain Exception.
                throw new Exception("Where 条件无效");
            }
        }
    }
}
