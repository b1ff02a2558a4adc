/*
 * Data record for one site message: author ID and name, post time, text and client IP, with -1,
 * null and DateTime.MinValue as unset defaults.
 */
using System;

namespace Com.Altatro.Model.Msg
{
	/// <summary>一条站内留言的数据记录类。</summary>
	[Serializable]
	public class LWordData
	{
		private int m_ID = -1;
		private int m_postTalkerID = -1;
		private string m_postTalker = null;
		/// <summary>
		/// DateTime.MinValue stands for a post time not yet set.
		/// </summary>
		private DateTime m_postTime = DateTime.MinValue;
		private string m_textContent = null;
		private string m_clientIP = null;
		
		public LWordData ()
		{
		}
		
		/// <summary>从站内留言的内码值构造数据记录。</summary>
		public LWordData (int lwordUID)
		{
			// Only the ID is filled; the author, time, text and IP keep their unset defaults until
			// the caller sets them.
			this.ID = lwordUID;
		}

		/// <summary>留言内码。</summary>
		public int ID
		{
			get { return m_ID; }

			set { m_ID = value; }
		}

		/// <summary>张贴会员的ID号。</summary>
		public int PostTalkerID
		{
			get { return m_postTalkerID; }
			
			set { m_postTalkerID = value; }
		}
		
		/// <summary>会员的昵称。</summary>
		public string PostTalker
		{
			get { return m_postTalker; }
			
			set { m_postTalker = value; }
		}
		
		/// <summary>张贴时间。</summary>
		public DateTime PostTime
		{
			get { return m_postTime; }
			
			set { m_postTime = value; }
		}

		/// <summary>留言文本内容。</summary>
		public string TextContent
		{
			get { return m_textContent; }

			set { m_textContent = value; }
		}

		/// <summary>张贴者的IP。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }

			set { m_clientIP = value; }
		}

	} // class

} // namespace
