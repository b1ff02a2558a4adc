/*
 * A topic search filter that adds catalog, title, poster and a pair of post times to the paging
 * and ordering members it inherits. It also builds a text key from all of these values for caching
 * results.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	[Serializable]
	public class TopicWhereCondition : DummyWhereCondition
	{
		#region Definition

		private int		m_parentCatalogID	= -1;
		private string	m_title				= null;
		private string	m_postTalker		= null;
		/// <summary>
		/// Both bounds default to DateTime.MinValue, and nothing here orders them or checks them
		/// against each other.
		/// </summary>
		private DateTime	m_postTime0			= DateTime.MinValue;
		private DateTime	m_postTime1			= DateTime.MinValue;

		#endregion

		#region Constructors and Destructors

		public TopicWhereCondition()
		{
			
		}

		#endregion

		#region IModel Members

		public int ParentCatalogID
		{
			get{ return m_parentCatalogID; }
			set{ m_parentCatalogID = value; }
		}
		public string Title
		{
			get{ return m_title; }
			set{ m_title = value; }
		}
		public string PostTalker
		{
			get{ return m_postTalker; }
			set{ m_postTalker = value; }
		}
		public DateTime PostTime0
		{
			get{ return m_postTime0; }
			set{ m_postTime0 = value; }
		}
		public DateTime PostTime1
		{
			get{ return m_postTime1; }
			set{ m_postTime1 = value; }
		}
		#endregion

		/// <summary>
		/// Joins eight "Name = value, " pieces in a fixed order, so equal filter values give equal
		/// keys. A null string prints as empty, so catalog 3 with no title starts "ParentCatalogID
		/// = 3, Title = , ". DateTimes use the current culture's format.
		/// </summary>
		public override string GetCacheKey()
		{
			string key = "";
			key += string.Format("ParentCatalogID = {0}, ",		ParentCatalogID);
			key += string.Format("Title = {0}, ",				Title);
			key += string.Format("PostTalker = {0}, ",			PostTalker);
			key += string.Format("PostTime0 = {0}, ",			PostTime0);
			key += string.Format("PostTime1 = {0}, ",			PostTime1);
			key += string.Format("PageIndex = {0}, ",			PageIndex);
			key += string.Format("PageSize = {0}, ",			PageSize);
			key += string.Format("OrderBy = {0}, ",				OrderBy);
			return key;
		}
	}
}
