/*
 * A serializable summary row for a catalog in a listing, pairing its name, creation time and sort
 * order with topic and reply totals.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	[Serializable]
	public class CatalogView
	{
		#region Definition

		private int		m_ID			= -1;
		private string	m_name			= null;
		private DateTime	m_createTime	= DateTime.MinValue;
		private int		m_orderID		= -1;
		/// <summary>
		/// The counters start at zero, while the ID and order start at -1. The setters accept any
		/// value, including negatives.
		/// </summary>
		private int		m_topicCount	= 0;
		private int		m_replyCount	= 0;

		#endregion

		#region Constructors and Destructors

		public CatalogView()
		{
		}

		#endregion

		#region IModel Members

		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		public string Name
		{
			get{ return m_name; }
			set{ m_name = value; }
		}
		public DateTime CreateTime
		{
			get{ return m_createTime; }
			set{ m_createTime = value; }
		}
		public int OrderID
		{
			get{ return m_orderID; }
			set{ m_orderID = value; }
		}
		public int TopicCount
		{
			get{ return m_topicCount; }
			set{ m_topicCount = value; }
		}
		public int ReplyCount
		{
			get{ return m_replyCount; }
			set{ m_replyCount = value; }
		}
		#endregion
	}
}
