/*
 * Data record for a reply under a topic, holding its icon, title, author ID and name, post and
 * update times, text, client IP and an optional list of uploaded files. ReplyView is built from
 * it, copying all but the update time and upload list.
 */
using System;
using System.Collections.Generic;

namespace Com.Altatro.Model.Msg
{
	/// <summary>回复贴的数据记录类。</summary>
	[Serializable]
	public class ReplyData
	{
		private int m_ID = -1;
		private int m_parentTopicID = -1;
		/// <summary>
		/// -1 means no icon chosen, matching the unset convention of the ID fields.
		/// </summary>
		private int m_iconHeart = -1;
		private string m_title = null;
		private int m_postTalkerID = -1;
		private string m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		/// <summary>
		/// DateTime.MinValue marks an update time that was never set.
		/// </summary>
		private DateTime m_updateTime = DateTime.MinValue;
		private string m_textContent = null;
		private string m_clientIP = null;
		//The upfile list for this reply.
		IList<UpfileData> m_upfileList = null;

		public ReplyData ()
		{
		}

		/// <summary>回复ID号。</summary>
		public int ID
		{
			get { return m_ID; }

			set { m_ID = value; }
		}

		/// <summary>回复的主题ID号。</summary>
		public int ParentTopicID
		{
			get { return m_parentTopicID; }

			set { m_parentTopicID = value; }
		}
		
		/// <summary>回复的图标。</summary>
		public int IconHeart
		{
			get { return m_iconHeart; }

			set { m_iconHeart = value; }
		}

		/// <summary>回复的标题。</summary>
		public string Title
		{
			get { return m_title; }

			set { m_title = value; }
		}

		/// <summary>回复会员的ID号。</summary>
		public int PostTalkerID
		{
			get { return m_postTalkerID; }
			
			set { m_postTalkerID = value; }
		}
		
		/// <summary>回复会员的会员名。</summary>
		public string PostTalker
		{
			get { return m_postTalker; }

			set { m_postTalker = value; }
		}

		/// <summary>回复日期。</summary>
		public DateTime PostTime
		{
			get { return m_postTime; }
			
			set { m_postTime = value; }
		}

		/// <summary>修改日期。</summary>
		public DateTime UpdateTime
		{
			get { return m_updateTime; }
			
			set { m_updateTime = value; }
		}

		/// <summary>回复的内容。</summary>
		public string TextContent
		{
			get { return m_textContent; }

			set { m_textContent = value; }
		}

		/// <summary>发送端IP地址。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }

			set { m_clientIP = value; }
		}

		/// <summary>回复的图片集合。</summary>
		public IList<UpfileData> UpfileList
		{
			// Returns null until a list is assigned; unlike CatalogRoww.SubCatalogList it is not
			// created on demand, so callers must check before iterating.
			get { return m_upfileList; }

			set { m_upfileList = value; }
		}
		
	} // class

} // namespace
