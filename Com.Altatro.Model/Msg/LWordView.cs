/*
 * A serializable record of one posted message: the poster's ID and name, the post time, the text
 * and the client IP. It can be created empty or filled by copying each field from an LWordData.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	/// <summary>
	/// 这是唯一的聊天记录类，请慎重修改。
	/// </summary>
	[Serializable]
	public class LWordView
	{
		#region Definition
		
		private int		m_ID			= -1;
		private int		m_postTalkerID	= -1;
		private string	m_postTalker	= null;
		private DateTime	m_postTime		= DateTime.MinValue;
		private string	m_textContent	= null;
		private string	m_clientIP		= null;

		#endregion

		#region Constructors and Destructors

		public LWordView()
		{
		}

		/// <summary>
		/// Copies the six values one by one through the setters. If the argument is null, it
		/// returns early instead of throwing, and every field keeps its default of -1, null or
		/// DateTime.MinValue.
		/// </summary>
		public LWordView(LWordData data)
		{
			if(data == null) return;
			ID				= data.ID;
			PostTalkerID	= data.PostTalkerID;
			PostTalker		= data.PostTalker;
			PostTime		= data.PostTime;
			TextContent		= data.TextContent;
			ClientIP		= data.ClientIP;
		}

		#endregion

		#region IModel Members

		//序号
		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		public int PostTalkerID
		{
			get{ return m_postTalkerID; }
			set{ m_postTalkerID = value; }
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
		public string TextContent
		{
			get{ return m_textContent; }
			set{ m_textContent = value; }
		}
		public string ClientIP
		{
			get{ return m_clientIP; }
			set{ m_clientIP = value; }
		}
		#endregion
	}
}
