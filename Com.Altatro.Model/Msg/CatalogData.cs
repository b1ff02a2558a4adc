/*
 * A serializable record for one catalog entry, holding its ID, parent link, name, description,
 * sort order and creation time. Every property is a plain get/set with no checks.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	[Serializable]
	public class CatalogData
	{
		#region Definition

		/// <summary>
		/// The integer fields start at -1 and the time at DateTime.MinValue, so a fresh instance
		/// shows which values were never assigned.
		/// </summary>
		private int		m_ID			= -1;
		private int		m_parentID		= -1;
		private string	m_name			= null;
		private string	m_description	= null;
		private int		m_orderID		= -1;
		private DateTime	m_createTime	= DateTime.MinValue;

		#endregion

		#region Constructors and Destructors

		public CatalogData()
		{
		}

		#endregion

		#region IModel Members

		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		public int ParentID
		{
			get{ return m_parentID; }
			set{ m_parentID = value; }
		}
		public string Name
		{
			get{ return m_name; }
			set{ m_name = value; }
		}
		public string Description
		{
			get{ return m_description; }
			set{ m_description = value; }
		}
		public int OrderID
		{
			get{ return m_orderID; }
			set{ m_orderID = value; }
		}
		public DateTime CreateTime
		{
			get{ return m_createTime; }
			set{ m_createTime = value; }
		}

		#endregion
	}
}
