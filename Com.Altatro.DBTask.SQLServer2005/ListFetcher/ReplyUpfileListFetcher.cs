/*
 * Loads one page of reply-upfile links by joining UpfileEntity to ReplyUpfileEntity in HQL,
 * optionally restricted to a set of reply IDs. Fetch asks BuildHQL for the query text, which fills
 * paramDict while building the where clause, then binds every collected parameter before paging
 * and listing. Because the from clause names two entities and there is no select clause, each list
 * item is an object array holding the pair.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model.Msg;
using NHibernate;
using System.Collections;
using Com.Altatro.Model;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
    public class ReplyUpfileListFetcher : IListFetcher<Model.Msg.ReplyUpfileWhereCondition, IList>
    {
        #region IListFetcher<ReplyUpfileWhereCondition,IList> 成员

        public IList Fetch(ReplyUpfileWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;
            IList entityList = null;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                Dictionary<string, object> paramDict = new Dictionary<string, object>();
                // paramDict is filled while BuildHQL runs, so the query must be built before the
                // loop below binds the parameters.
                IQuery hqlQuery = session.CreateQuery(BuildHQL(wc, paramDict));
                foreach (string key in paramDict.Keys)
                {
                    hqlQuery.SetParameter(key, paramDict[key]);
                }

                // PageIndex is 1-based: PageIndex 3 with PageSize 20 skips 40 rows and returns at
                // most 20.
                hqlQuery.SetFirstResult((wc.PageIndex - 1) * wc.PageSize);
                hqlQuery.SetMaxResults(wc.PageSize);
                entityList = hqlQuery.List();
            }

            return entityList;
        }

        private string BuildHQL(ReplyUpfileWhereCondition wc, Dictionary<string, object> paramDict)
        {
            string where = BuildWhere(wc, paramDict);
            string orderBy = BuildOrderBy(wc.OrderBy);
            string hql = null;
            hql = "from UpfileEntity entity0, ReplyUpfileEntity entity1 where {0} order by {1}";
            hql = string.Format(hql, where, orderBy);
            return hql;
        }

        private string BuildWhere(ReplyUpfileWhereCondition wc, Dictionary<string, object> paramDict)
        {
            if (wc == null)
                return "";
            if (paramDict == null)
                throw new ArgumentNullException("参数字典为空");

            // The join condition between the two entities is always present, so every extra filter
            // is appended with and.
            string where = " entity0.ID = entity1.UpfileID ";

            if (wc.ReplyIDArray != null && wc.ReplyIDArray.Length > 0)
            {
                if (wc.ReplyIDArray.Length == 1)
                {
                    where += " and entity1.ReplyID = :ReplyID ";
                    paramDict.Add("ReplyID", wc.ReplyIDArray[0]);
                }
                else
                {
                    // Several IDs are written straight into the HQL as integers: [5, 7, 9] builds
                    // ", 5, 7, 9", Substring(1) drops the leading comma, giving in ( 5, 7, 9 ).
                    string restrict = "";
                    foreach (int i in wc.ReplyIDArray)
                        restrict += ", " + i;

                    restrict = restrict.Substring(1);
                    where += string.Format(" and entity1.ReplyID in ( {0} ) ", restrict);
                }
            }

            return where;
        }

        private string BuildOrderBy(OrderByEnum orderBy)
        {
            // The same ordering, descending upfile ID, is returned whatever value is passed.
            return " entity0.ID desc ";
        }
        #endregion
    }
}
