/*
 * Fetches one page of uploaded files joined to their topic links, filtered by topic IDs, newest
 * upload first. Fetch builds the HQL through BuildHQL, which combines BuildWhere and BuildOrderBy.
 * BuildWhere fills the parameter dictionary that Fetch then binds before paging and running the
 * query in its own session.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model.Msg;
using NHibernate;
using System.Collections;
using Com.Altatro.Model;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
    public class TopicUpfileListFetcher : IListFetcher<Model.Msg.TopicUpfileWhereCondition, IList>
    {
        #region IListFetcher<TopicUpfileWhereCondition,IList> 成员

        public IList Fetch(TopicUpfileWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;
            IList entityList = null;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                Dictionary<string, object> paramDict = new Dictionary<string, object>();
                IQuery hqlQuery = session.CreateQuery(BuildHQL(wc, paramDict));
                foreach (string key in paramDict.Keys)
                {
                    hqlQuery.SetParameter(key, paramDict[key]);
                }

                // PageIndex counts from 1: PageIndex 3 with PageSize 20 skips 40 rows and returns
                // at most 20.
                hqlQuery.SetFirstResult((wc.PageIndex - 1) * wc.PageSize);
                hqlQuery.SetMaxResults(wc.PageSize);
                // With two entities in from and no select, each list item is an object array
                // holding the UpfileEntity and its TopicUpfileEntity.
                entityList = hqlQuery.List();
            }
            return entityList;
        }

        private string BuildHQL(TopicUpfileWhereCondition wc, Dictionary<string, object> paramDict)
        {
            string where = BuildWhere(wc, paramDict);
            string orderBy = BuildOrderBy(wc.OrderBy);
            string hql = "from UpfileEntity entity0, TopicUpfileEntity entity1 where {0} order by {1}";
            hql = string.Format(hql, where, orderBy);
            return hql;
        }

        private string BuildWhere(TopicUpfileWhereCondition wc, Dictionary<string, object> paramDict)
        {
            if (wc == null)
                return "";
            if (paramDict == null)
                throw new ArgumentNullException("参数字典为空");

            // The join pairs each upload with its link rows, and later filters are appended with
            // and.
            string where = " entity0.ID = entity1.UpfileID ";

            if (wc.TopicIDArray != null && wc.TopicIDArray.Length > 0)
            {
                // One ID is bound as a named parameter, while several are written into the text as
                // an in list.
                if (wc.TopicIDArray.Length == 1)
                {
                    where += " and entity1.TopicID = :TopicID ";
                    paramDict.Add("TopicID", wc.TopicIDArray[0]);
                }
                else
                {
                    string restrict = "";
                    foreach (int i in wc.TopicIDArray)
                        restrict += ", " + i;

                    // Substring(1) drops the leading comma: IDs 3 and 7 give ", 3, 7", then " 3,
                    // 7".
                    restrict = restrict.Substring(1);
                    where += string.Format(" and entity1.TopicID in ( {0} ) ", restrict);
                }
            }

            return where;
        }

        private string BuildOrderBy(OrderByEnum orderBy)
        {
            return " entity0.ID desc ";
        }
        #endregion
    }
}
