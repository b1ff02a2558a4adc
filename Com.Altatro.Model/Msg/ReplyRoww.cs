/*
 * A serializable row for a reply listing, holding the ID, heart icon number, title, poster name
 * and post time behind unchecked get/set properties. TopicRoww keeps one of these as its last
 * reply.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	//本结构用于列示回复一览
	[Serializable]
	public class ReplyRoww
	{
		#region Definition

		//基本信息
		private int		m_ID			= -1;
		/// <summary>
		/// Starts at -1 like the ID, so an icon that was never set can be told apart from icon 0.
		/// </summary>
		private int		m_iconHeart		= -1;
		private string	m_title			= null;
		private string	m_postTalker	= null;
		private DateTime	m_postTime		= DateTime.MinValue;

		#endregion

		#region Constructors and Destructors

		public ReplyRoww(){}

		#endregion

		#region Constructors and Destructors

		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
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
		#endregion
	}
}
