/*
 * Fetches catalogs level by level, walking down the tree from a starting set of parents. Fetch
 * calls FetchSubCatalog once per level, and each call builds an HQL query through BuildHQL,
 * BuildWhere and BuildOrderBy and runs it in a fresh session. The IDs found on one level are
 * written into wc.ParentIDArray to select the next level, so the call changes the caller's
 * condition object. totalCount is always 0.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{    
    internal class CatalogListFetcher : IListFetcher<CatalogWhereCondition, IList<CatalogEntity>>
    {
        public IList<CatalogEntity> Fetch(CatalogWhereCondition wc, out int totalCount)
        {
            totalCount = 0;
            // The raised depth is written into the caller's object as well.
            if (wc.FindDepth < 1) wc.FindDepth = 1;     //深度至少为 1 ，即查询直属子级

            List<CatalogEntity> totalList = new List<CatalogEntity>();
            IList<CatalogEntity> subCatalogList = null;
            List<int> parentIDList = new List<int>();

            int count = 0;
            // Example: FindDepth 2 with no ParentIDArray first fetches the top-level catalogs,
            // then their direct children; results are appended level after level, with parents
            // before children.
            while (count < wc.FindDepth)
            {
                subCatalogList = FetchSubCatalog(wc, count == 0);               //从数据库抓取一层子级栏目

                // An empty level stops the walk early, since no deeper level can have parents.
                if (subCatalogList == null || subCatalogList.Count < 1) break;

                parentIDList.Clear();
                foreach (CatalogEntity entity in subCatalogList)
                {
                    totalList.Add(entity);
                    parentIDList.Add(entity.ID);                    //添加子级栏目ID
                }

                wc.ParentIDArray = parentIDList.ToArray();          //查询更低子级栏目的列表
                count++;
            }
            // On return, wc.ParentIDArray holds the IDs of the last non-empty level, and the
            // IDArray, name and time filters have been applied at every level.
            return totalList;
        }

        private IList<CatalogEntity> FetchSubCatalog(CatalogWhereCondition wc, bool firstLevel)
        {
            IList<CatalogEntity> entityList = null;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // A new parameter dictionary for each level keeps names such as ParentCatalogID
                // from being added twice, which Dictionary.Add would reject.
                Dictionary<string, object> paramDict = new Dictionary<string, object>();
                IQuery query = session.CreateQuery(this.BuildHQL(wc, paramDict));

                foreach (string key in paramDict.Keys)
                    query.SetParameter(key, paramDict[key]);

                // PageIndex starts at 1: page 3 with size 20 skips 40 rows. The page window is
                // applied to the first level's query only; the levels below are fetched whole.
                if (firstLevel)
                {
                    query.SetFirstResult((wc.PageIndex - 1) * wc.PageSize);
                    query.SetMaxResults(wc.PageSize);
                }

                entityList = query.List<CatalogEntity>();
            }
            return entityList;
        }

        private string BuildHQL(CatalogWhereCondition wc, Dictionary<string, object> paramDict)
        {
            string where = this.BuildWhere(wc, paramDict);
            string orderBy = this.BuildOrderBy(wc.OrderBy);

            string hql = "from CatalogEntity entity where {0} order by {1}";
            hql = string.Format(hql, where, orderBy);
            return hql;
        }

        //----------------------------------------------------------------------
        private string BuildWhere(CatalogWhereCondition wc, Dictionary<string, object> paramDict)
        {
            if (wc == null) return "";
            if (paramDict == null) throw new ArgumentNullException("参数字典为空");

            //由下面的代码可看出：
            //  当 wc 的 ID 列表判断为无效时，忽略 ID 列表
            //  当 wc 的 父ID 列表判断为无效时，将检索方式设置为“只检索顶级栏目”

            string where = " 0 = 0 ";

            // Starting from the always-true 0 = 0 lets every filter below be appended with a
            // leading and.
            if (wc.IDArray != null && wc.IDArray.Length > 0)
            {
                // A single ID is bound as a parameter; several IDs are written into the query text
                // as an in-list.
                if (wc.IDArray.Length == 1)
                {
                    where += " and entity.ID = :ID ";
                    paramDict.Add("ID", wc.IDArray[0]);
                }
                else
                {
                    string listStr = "";
                    foreach (int id in wc.IDArray)
                    {
                        listStr += ", " + id;
                    }
                    // Example: IDs {3, 7} build ", 3, 7", and Substring(1) drops the first comma,
                    // leaving " 3, 7".
                    listStr = listStr.Substring(1);

                    where += string.Format(" and entity.ID in ( {0} ) ", listStr);
                }
            }
            
            if (wc.ParentIDArray == null || wc.ParentIDArray.Length <= 0)
            {
                where += " and ( entity.ParentCatalogID is null or entity.ParentCatalogID = -1 ) ";
            }
            else
            {
                if (wc.ParentIDArray.Length == 1)
                {
                    where += " and entity.ParentCatalogID = :ParentCatalogID ";
                    paramDict.Add("ParentCatalogID", wc.ParentIDArray[0]);
                }
                else
                {
                    string listStr = "";
                    foreach (int id in wc.ParentIDArray)
                    {
                        listStr += ", " + id;
                    }
                    listStr = listStr.Substring(1);

                    where += string.Format(" and entity.ParentCatalogID in ( {0} ) ", listStr);
                }
            }
            
            if (!String.IsNullOrEmpty(wc.Name))
            {
                where += " and entity.CatalogName like :CatalogName ";
                // The name is wrapped in % signs so that it matches anywhere in CatalogName.
                paramDict.Add("CatalogName", "%" + wc.Name + "%");
            }
            // DateTime.MinValue marks an unset bound; both bounds are inclusive.
            if (wc.CreateTime0 > DateTime.MinValue)
            {
                where += " and entity.CreateTime >= :CreateTime0 ";
                paramDict.Add("CreateTime0", wc.CreateTime0);
            }
            if (wc.CreateTime1 > DateTime.MinValue)
            {
                where += " and entity.CreateTime <= :CreateTime1 ";
                paramDict.Add("CreateTime1", wc.CreateTime1);
            }
            return where;
        }

        private string BuildOrderBy(OrderByEnum orderBy)
        {
            string orderby = "";
            switch (orderBy)
            {
                case OrderByEnum.FCSP_Thread_ID:
                    // Only FCSP_Thread_ID adds a leading key of OrderID, highest first; every
                    // order ends with ID ascending, giving for example " entity.OrderID desc,
                    // entity.ID asc ".
                    orderby += " entity.OrderID desc, ";        
                    break;
            }

            orderby += " entity.ID asc ";  
            return orderby;
        }
    }
}
