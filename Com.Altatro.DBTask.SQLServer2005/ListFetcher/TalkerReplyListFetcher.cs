/*
 * Fetches one page of replies joined to their registered talker by building an HQL query from a
 * ReplyWhereCondition. BuildWhere appends one clause for each filter that is set and records its
 * named parameter in a shared dictionary. BuildHQL splices the where and order text into the join
 * query, and Fetch binds every dictionary entry before applying paging. Each result row is an
 * object array holding the ReplyEntity and then the RegTalkerEntity.
 */
namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Com.Altatro.Model;
    using Com.Altatro.Model.Msg;

    internal class TalkerReplyListFetcher : IListFetcher<ReplyWhereCondition, IList>
    {
        #region functions
        #region IListFetcher<ReplyWhereCondition,IList> Members
        public IList Fetch(ReplyWhereCondition wc, out int totalRecords)
        {
            // totalRecords is left at 0 here, because no count query is run.
            totalRecords = 0;
            IList readList = null;
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                Dictionary<string, object> paramDict = new Dictionary<string, object>();
                NHibernate.IQuery query = session.CreateQuery(BuildHQL(wc, paramDict));

                // Every parameter named in the built where text was added to the dictionary at the
                // same time, so binding all keys covers each placeholder.
                foreach (string currKey in paramDict.Keys)
                    query.SetParameter(currKey, paramDict[currKey]);

                // Pages are 1-based: PageIndex 3 with PageSize 20 skips 40 rows and returns up to
                // 20.
                query.SetFirstResult((wc.PageIndex - 1) * wc.PageSize);
                query.SetMaxResults(wc.PageSize);
                readList = query.List();
            }

            return readList;
        }
        #endregion

        private string BuildHQL(ReplyWhereCondition wc, Dictionary<string, object> paramDict)
        {
            string strWhere = BuildWhere(wc, paramDict);
            string strOrderBy = BuildOrderBy(wc.OrderBy);

            string hql = @"from ReplyEntity entity0, RegTalkerEntity entity1 
		   where ( {0} ) and entity0._RegTalkerID = entity1.ID order by {1}";
            hql = string.Format(hql, strWhere, strOrderBy);

            return hql;
        }

        private string BuildWhere(ReplyWhereCondition wc, Dictionary<string, object> paramDict)
        {
            if (wc == null) return "";

            if (paramDict == null) throw new ArgumentNullException("参数字典为空");

            // ' 0 = 0 ' is always true, so each filter can start with 'and' no matter which other
            // filters are set.
            string str_where = " 0 = 0 ";
            // A ParentTopicID of -1 means no parent-topic filter.
            if (wc.ParentTopicID != -1)
            {
                str_where += " and entity0.ParentTopicID = :ParentTopicID ";
                paramDict.Add("ParentTopicID", wc.ParentTopicID);
            }
            if (!string.IsNullOrEmpty(wc.Title))
            {
                str_where += " and entity0.Title like :Title ";
                // The value is wrapped in % so that like matches it anywhere: 'abc' becomes
                // '%abc%'.
                paramDict.Add("Title", "%" + wc.Title + "%");
            }
            if (!string.IsNullOrEmpty(wc.PostTalker))
            {
                str_where += " and entity0.PostTalker like :PostTalker ";
                paramDict.Add("PostTalker", "%" + wc.PostTalker + "%");
            }
            // A bound still at its minimum time, as judged by IsMinTime, counts as unset, so
            // either end of the time range can be left open.
            if (!NHibernateHelper.IsMinTime(wc.PostTime0))
            {
                str_where += " and entity0.PostTime >= :PostTime0 ";
                paramDict.Add("PostTime0", wc.PostTime0);
            }
            if (!NHibernateHelper.IsMinTime(wc.PostTime1))
            {
                str_where += " and entity0.PostTime <= :PostTime1 ";
                paramDict.Add("PostTime1", wc.PostTime1);
            }

            return str_where;
        }

        private string BuildOrderBy(OrderByEnum orderBy)
        {
            string str_order = "";

            // Ordering is fixed at reply ID ascending, whatever orderBy holds.
            str_order += " entity0.ID asc ";

            return str_order;
        }
        #endregion functions
    }
}
