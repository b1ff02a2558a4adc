/*
 * Data record for a topic in a catalog, with level, icon, title, text, author ID and name, post
 * and update times, client IP and an optional upload list. TopicView is built from it and drops
 * the update time, IP and uploads.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>主题的数据记录类。</summary>
	[Serializable]
	public class TopicData
	{
		private int m_ID = -1;
		/// <summary>
		/// -1 means no catalog set yet.
		/// </summary>
		private int m_parentCatalogID = -1;
		/// <summary>
		/// TopicLevelEnum.Null is the unset level, carried over as is by TopicView.
		/// </summary>
		private TopicLevelEnum m_level = TopicLevelEnum.Null;
		/// <summary>
		/// -1 means no icon chosen.
		/// </summary>
		private int m_iconHeart = -1;
		private string m_title = null;
		private string m_textContent = null;
		private int m_postTalkerID = -1;
		private string m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		/// <summary>
		/// DateTime.MinValue marks a post or update time that was never set.
		/// </summary>
		private DateTime m_updateTime = DateTime.MinValue;
		private string m_clientIP = null;
		//The upfile list for this topic.
		IList<UpfileData> m_upfileList = null;

		public TopicData ()
		{
		}

		/// <summary>主题的ID号。</summary>
		public int ID
		{
			get { return m_ID; }

			set { m_ID = value; }
		}

		/// <summary>目录ID。</summary>
		public int ParentCatalogID
		{
			get { return m_parentCatalogID; }
			
			set { m_parentCatalogID = value; }
		}
		
		/// <summary>主题的级别。</summary>
		public TopicLevelEnum Level
		{
			get { return m_level; }

			set { m_level = value; }
		}

		/// <summary>主题的图标。</summary>
		public int IconHeart
		{
			get { return m_iconHeart; }

			set { m_iconHeart = value; }
		}

		/// <summary>主题的标题。</summary>
		public string Title
		{
			get { return m_title; }

			set { m_title = value; }
		}

		/// <summary>主题的内容。</summary>
		public string TextContent
		{
			get { return m_textContent; }
			
			set { m_textContent = value; }
			
		}

		/// <summary>主题发表者的ID号。</summary>
		public int PostTalkerID
		{
			get { return m_postTalkerID; }

			set { m_postTalkerID = value; }
		}

		/// <summary>主题发表者的名称。</summary>
		public string PostTalker
		{
			get { return m_postTalker; }

			set { m_postTalker = value; }
		}

		/// <summary>主题发布日期。</summary>
		public DateTime PostTime
		{
			get { return m_postTime; }
			
			set { m_postTime = value; }
			
		}

		/// <summary>主题修改日期。</summary>
		public DateTime UpdateTime
		{
			get { return m_updateTime; }
			
			set { m_updateTime = value; }
		}

		/// <summary>主题发布者的IP地址。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }

			set { m_clientIP = value; }
		}

		/// <summary>主题上传的文件集合。</summary>
		public IList<UpfileData> UpfileList
		{
			// Null until assigned; the getter does not create a list, so readers must check for
			// null.
			get { return m_upfileList; }

			set { m_upfileList = value; }
		}

	} // class

} // namespace
