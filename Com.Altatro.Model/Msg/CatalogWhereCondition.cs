/*
 * Query condition for catalogs, filtering by ID and parent ID sets, name, description, a creation
 * time range and a search depth, and turning all of these plus the inherited paging and order into
 * a cache key string.
 */
using System;
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>目录类的查询条件类。</summary>
	[Serializable]
	public class CatalogWhereCondition : DummyWhereCondition
	{
		private int[] m_IDArray = null;
		private int[] m_parentIDArray = null;
		private string m_name = null;
		private string m_description = null;
		private DateTime m_createTime0 = DateTime.MinValue;
		private DateTime m_createTime1 = DateTime.MinValue;
		private int m_findDepth = -1;
		
		public CatalogWhereCondition ()
		{
		}

		public int[] IDArray
		{
			get { return m_IDArray; }

			set { m_IDArray = value; }
		}

		public int[] ParentIDArray
		{
			get { return m_parentIDArray; }

			set { m_parentIDArray = value; }
		}
		
		public string Name
		{
			get { return m_name; }

			set { m_name = value; }
		}
		
		public string Description
		{
			get { return m_description; }

			set { m_description = value; }
		}

		public DateTime CreateTime0
		{
			get { return m_createTime0; }

			set { m_createTime0 = value; }
		}

		public DateTime CreateTime1
		{
			get { return m_createTime1; }
			
			set { m_createTime1 = value; }
		}
		
		public int FindDepth
		{
			get { return m_findDepth; }

			set { m_findDepth = value; }
		}

		public override string GetCacheKey ()
		{
			string ret = "";
			string _IDArray = "";
			string _parentIDArray = "";
			// Each element is prefixed with ", ", so an IDArray of {3, 7} yields "ID = , 3, 7, ";
			// a null array and an empty one both give "ID = , " and so the same key.
			if (IDArray != null)
			{
				foreach (int _id in IDArray)
				{
					_IDArray += ", " + _id;
				}
			}
			if (ParentIDArray != null)
			{
				foreach (int _parentID in ParentIDArray)
				{
					_parentIDArray += ", " + _parentID;
				}
			}
			
			ret += string.Format("ID = {0}, ", _IDArray);
			ret += string.Format("ParentID = {0}, ", _parentIDArray);
			// string.Format writes a null Name or Description as an empty string, so null and ""
			// produce the same key; the DateTime values are formatted with the current culture.
			ret += string.Format("Name = {0}, ", Name);
			ret += string.Format("Description = {0}, ", Description);
			ret += string.Format("CreateTime0 = {0}, ",	CreateTime0);
			ret += string.Format("CreateTime1 = {0}, ", CreateTime1);
			ret += string.Format("FindDepth = {0}", FindDepth);
			ret += string.Format("PageIndex = {0}, ", PageIndex);
			ret += string.Format("PageSize = {0}, ", PageSize);
			ret += string.Format("OrderBy = {0}, ", OrderBy);

			return ret;
		}
		
	} // class

} // namespace
