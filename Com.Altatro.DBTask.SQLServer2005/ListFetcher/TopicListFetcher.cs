/*
 * Runs one paged HQL query over TopicEntity built from a TopicWhereCondition. BuildWhere turns
 * each filter that is set into a clause and adds its value to a parameter dictionary, which Fetch
 * then binds by name, while BuildOrderBy supplies the sort keys. totalRecords is always 0.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
    /// <summary>
    /// 主题列表检索器
    /// </summary>
    class TopicListFetcher : IListFetcher<TopicWhereCondition, IList<TopicEntity>>
    {
        public IList<TopicEntity> Fetch(TopicWhereCondition wc, out int totalRecords)
        {
            totalRecords = 0;

            IList<TopicEntity> entityList = null;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                Dictionary<string, object> paramDict = new Dictionary<string, object>();
                // The dictionary is filled while the HQL text is built, so the text must be built
                // before the parameters are bound.
                IQuery query = session.CreateQuery(this.BuildHQL(wc, paramDict));

                foreach (string key in paramDict.Keys)
                    query.SetParameter(key, paramDict[key]);

                // PageIndex starts at 1: page 2 with PageSize 15 starts at row 15 and returns at
                // most 15 rows.
                query.SetFirstResult((wc.PageIndex - 1) * wc.PageSize);
                query.SetMaxResults(wc.PageSize);

                entityList = query.List<TopicEntity>();
            }
            return entityList;
        }

        private string BuildHQL(TopicWhereCondition wc, Dictionary<string, object> paramDict)
        {
            string where = this.BuildWhere(wc, paramDict);
            string orderBy = this.BuildOrderBy(wc.OrderBy);

            string hql = "from TopicEntity entity where {0} order by {1}";
            hql = string.Format(hql, where, orderBy);
            return hql;
        }

        //--------------------------------------------------------------------------------
        private string BuildWhere(TopicWhereCondition wc, Dictionary<string, object> paramDict)
        {
            if (wc == null) return "";
            if (paramDict == null) throw new ArgumentNullException("参数字典为空");

            string where = " 0 = 0 ";
            // A value of -1 means no catalog filter; any other value, 0 included, restricts the
            // query to that catalog.
            if (wc.ParentCatalogID != -1)
            {
                where += " and entity.ParentCatalogID = :ParentCatalogID ";
                paramDict.Add("ParentCatalogID", wc.ParentCatalogID);
            }
                       
            if (!String.IsNullOrEmpty(wc.Title))
            {
                where += " and entity.Title like :Title ";
                // Title and poster are matched as substrings by wrapping the value in % signs.
                paramDict.Add("Title", "%" + wc.Title + "%");
            }
            if (!String.IsNullOrEmpty(wc.PostTalker))
            {
                where += " and entity.PostTalker like :PostTalker ";
                paramDict.Add("PostTalker", "%" + wc.PostTalker + "%");
            }
            // Each time bound is added only when NHibernateHelper.IsMinTime rejects it; both
            // bounds are inclusive.
            if (!NHibernateHelper.IsMinTime(wc.PostTime0))
            {
                where += " and entity.PostTime >= :PostTime0 ";
                paramDict.Add("PostTime0", wc.PostTime0);
            }
            if (!NHibernateHelper.IsMinTime(wc.PostTime1))
            {
                where += " and entity.PostTime <= :PostTime1 ";
                paramDict.Add("PostTime1", wc.PostTime1);
            }
            
            return where;
        }

        private string BuildOrderBy(OrderByEnum orderBy)
        {
            string orderby = "";
            // Each case adds at most one leading sort key; LCSP_Thread_ID and unlisted values add
            // none and fall back to the ID order alone.
            switch (orderBy)
            {
                case OrderByEnum.FCSP_Thread_ID:                //第一贴id
                    orderby += "entity.TopicLevel desc, ";      
                    break;
                case OrderByEnum.LCSP_Thread_ID:                //最后回复时间
                    break;
                case OrderByEnum.PostTime_Post_Asc:             //按发表时间递增排序
                    orderby += "entity.PostTime asc, ";
                    break;
                case OrderByEnum.PostTime_Post_Desc:            //按发表时间递减排序
                    orderby += "entity.PostTime desc, ";        
                    break;
            }

            orderby += " entity.ID desc ";                      //二级排序
            // Example: PostTime_Post_Desc gives "entity.PostTime desc,  entity.ID desc ", so newer
            // topics come first and ties go to the higher ID.
            return orderby;
        }
    }
}
