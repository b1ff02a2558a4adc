/*
 * Runs a paged HQL search over LWordEntity rows. Fetch opens its own session and has BuildHQL
 * assemble the query text, while BuildWhere fills a dictionary of named parameters. Fetch then
 * binds each parameter and applies the page window.
 */
using System;
using System.Collections.Generic;

using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.DBTask.SQLServer2005.Entity;
using NHibernate;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
	/// <summary>
	/// 搜索数据（引擎）
	/// </summary>
	internal class LWordFetcher : IListFetcher< LWordWhereCondition, IList< LWordEntity > >
	{
		public IList< LWordEntity > Fetch(LWordWhereCondition wc, out int totalCount)
		{
			// totalCount is set to 0 and this method assigns it nothing else.
			totalCount = 0;
			IList<LWordEntity> retTable = null;
			using(ISession session = NHibernateHelper.OpenSession())
			{
				Dictionary< string, object > paramDict = new Dictionary< string, object >();
				IQuery q = session.CreateQuery( BuildHQL(wc, paramDict) );
				
				//对查询进行参数赋值
				foreach(string name in paramDict.Keys)
				{
					q.SetParameter(name, paramDict[name]);
				}

				// PageIndex counts from 1. For example, PageIndex 3 with PageSize 20 skips 40 rows
				// and returns up to 20.
				q.SetFirstResult((wc.PageIndex - 1) * wc.PageSize);        
				q.SetMaxResults(wc.PageSize);
				retTable = q.List<LWordEntity>();
			}

			return retTable;
		}

		private string BuildHQL(LWordWhereCondition wc, Dictionary<string, object> paramDict)
		{
			string whereClauses = BuildWhere(wc, paramDict);
			string orderBy      = BuildOrderBy(wc.OrderBy);

			String hql = "from LWordEntity entity where {0} order by {1}";
			hql = string.Format(hql, whereClauses, orderBy);
			
			return hql;
		}

		private string BuildWhere(LWordWhereCondition wc, Dictionary<string, object> paramDict)
		{
			if(wc == null) return "";

			// ' 0 = 0 ' is always true, so each optional filter can be appended with a leading
			// 'and'. With no filters set, the clause matches every row.
			string where = " 0 = 0 ";
			
			if( ! string.IsNullOrEmpty(wc.KeyWord) )
			{
				where += " and entity.TextContent like :KeyWord ";
				// The keyword is bound as given, so any % or _ wildcards for like must already be
				// in wc.KeyWord.
				paramDict.Add("KeyWord", wc.KeyWord);
			}

			if( ! NHibernateHelper.IsMinTime(wc.PostTime0) )
			{
				where += " and entity.PostTime >= :PostTime0 ";				
				paramDict.Add("PostTime0", wc.PostTime0);
			}

			if( ! NHibernateHelper.IsMinTime(wc.PostTime1) )
			{
				where += " and entity.PostTime <= :PostTime1 ";				
				paramDict.Add("PostTime1", wc.PostTime1);
			}

			return where;
		}
		
		private string BuildOrderBy(OrderByEnum orderBy)
		{
			// The orderBy argument is not consulted, so results always come highest ID first.
			return " entity.ID desc ";
		}
	}
}
