/*
 * Page display form of a reply, built from ReplyData. The author is held as a RegTalkerView
 * instead of a separate ID and name, and the upload list holds UpfileView items that the
 * constructor does not create.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model;
using Com.Altatro.Model.People;

namespace Com.Altatro.Model.Msg
{
	/// <summary>提供给Web页面显示的回复贴展示类。</summary>
	[Serializable]
	public class ReplyView
	{
		private int m_ID = -1;
		private int m_parentTopicID = -1;
		private int m_iconHeart = -1;
		private string m_title = null;
		private RegTalkerView m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		private string m_textContent = null;
		private string m_clientIP = null;
		//The upfile list for this topic.
		IList<UpfileView> m_upfileList = null;

		public ReplyView ()
		{
		}

		/// <summary>从数据类构造展示类，上传列表没有构造。</summary>
		public ReplyView (ReplyData data)
		{
			// data is read without a null check, so a null argument raises NullReferenceException,
			// unlike the TopicView constructor which returns early.
			this.ID = data.ID;
			this.ParentTopicID = data.ParentTopicID;
			this.IconHeart = data.IconHeart;
			this.Title = data.Title;
			// Only ID and TalkerName of this author object are filled; its other members keep
			// RegTalkerView defaults such as -1 and null.
			RegTalkerView post = new RegTalkerView();
				post.ID = data.PostTalkerID;
				post.TalkerName = data.PostTalker;
			this.PostTalker = post;
			this.PostTime = data.PostTime;
			this.ClientIP = data.ClientIP;
			// UpdateTime has no counterpart here and the upload list is not converted, so
			// UpfileList stays null until the caller assigns it.
			this.TextContent = data.TextContent;
		}

		/// <summary>回复贴的ID。</summary>
		public int ID
		{
			get { return m_ID; }

			set { m_ID = value; }
		}

		/// <summary>父主题Topic的ID。</summary>
		public int ParentTopicID
		{
			get { return m_parentTopicID; }
			
			set { m_parentTopicID = value; }
		}
		
		/// <summary>图标，指定哪一个提心形图标。</summary>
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

		/// <summary>回复的发布者。</summary>
		public RegTalkerView PostTalker
		{
			get { return m_postTalker; }
			
			set { m_postTalker = value; }
		}
		
		/// <summary>回复的发布时间。</summary>
		public DateTime PostTime
		{
			get { return m_postTime; }
			
			set { m_postTime = value; }
		}

		/// <summary>回复的内容。</summary>
		public string TextContent
		{
			get { return m_textContent; }

			set { m_textContent = value; }
		}

		/// <summary>回复的发布者的IP。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }

			set { m_clientIP = value; }
		}

		/// <summary>回复的上传文件列表。</summary>
		public IList<UpfileView> UpfileList
		{
			get { return m_upfileList; }

			set { m_upfileList = value; }
		}

	} // class

} // namespace
