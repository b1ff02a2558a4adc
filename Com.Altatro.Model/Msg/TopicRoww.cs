/*
 * A serializable row for a topic listing. It groups the base data (catalog, level, icon, title,
 * poster, post time), the statistics (clicks, replies, last update time), a classic flag and the
 * latest reply as a nested ReplyRoww. Every property is a plain get/set except ReplyCount, which
 * rejects negatives.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	//本结构用于列示主题一览
	[Serializable]
	public class TopicRoww
	{
		#region Definition

		//基本信息
		private int		m_ID				= -1; 
		private int	    m_parentCatalogID	= -1;
		/// <summary>
		/// Defaults to TopicLevelEnum.Null, which shares value 0 with Normal, so an unset level
		/// compares equal to Normal.
		/// </summary>
		private TopicLevelEnum m_level					= TopicLevelEnum.Null;
		private int		m_iconHeart			= -1;
		private string	m_title				= null;
		private string	m_postTalker		= null;
		private DateTime	m_postTime			= DateTime.MinValue;

		//统计信息
		private int		m_clickCount		= 0;
		private int		m_replyCount		= 0;
		private DateTime	m_updateTime		= DateTime.MinValue;
		
		//状态信息
		private	bool	m_isClassic			= false;

		//衍生信息
		private ReplyRoww m_lastReply			= null;

		#endregion

		#region Constructors and Destructors

		public TopicRoww(){}

		#endregion

		#region IModel Members

		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		public int ParentCatalogID
		{
			get{ return m_parentCatalogID; }
			set{ m_parentCatalogID = value; }
		}
		public TopicLevelEnum Level
		{
			get{ return m_level; }
			set{ m_level = value; }
		}
		public int IconHeart
		{
			get{ return m_iconHeart; }
			set{ m_iconHeart = value; }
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
		public DateTime PostTime
		{
			get{ return m_postTime; }
			set{ m_postTime = value; }
		}
		public int ClickCount
		{
			get{ return m_clickCount; }
			set{ m_clickCount = value; }
		}
		/// <summary>
		/// Negative values are clamped: setting -3 stores 0, while any value of zero or more is
		/// kept as given.
		/// </summary>
		public int ReplyCount
		{
			get{ return m_replyCount; }
			set{ m_replyCount = value < 0 ? 0 : value; }
		}
		public DateTime UpdateTime
		{
			get{ return m_updateTime; }
			set{ m_updateTime = value; }
		}
		public bool IsClassic
		{
			get{ return m_isClassic; }
			set{ m_isClassic = value; }
		}
		/// <summary>
		/// Null by default, so the row carries no reply until one is assigned.
		/// </summary>
		public ReplyRoww LastReply
		{
			get{ return m_lastReply; }
			set{ m_lastReply = value; }
		}
		#endregion
	}
}
