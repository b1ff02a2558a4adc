/*
 * Page display form of a topic built from TopicData, with the author as a RegTalkerView and
 * uploads as UpfileView items. It has no update time or client IP, so those data values are lost
 * in the conversion.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model;
using Com.Altatro.Model.People;

namespace Com.Altatro.Model.Msg
{
	/// <summary>提供给Web页面显示的主题展示类。</summary>
	[Serializable]
	public class TopicView
	{
		private int m_ID = -1;
		private int m_parentCatalogID = -1;
		/// <summary>
		/// TopicLevelEnum.Null is the unset level.
		/// </summary>
		private TopicLevelEnum m_level = TopicLevelEnum.Null;
		private int m_iconHeart = -1;
		private string m_title = null;
		private string m_textContent = null;
		private RegTalkerView m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		//The upfile list for this topic.
		IList<UpfileView> m_upfileList = null;

		public TopicView ()
		{
		}

		/// <summary>从数据类构造展示类，上传列表没有构造。</summary>
		public TopicView (TopicData data)
		{
			// A null record leaves every property at its default, ID -1, nulls and
			// DateTime.MinValue, instead of throwing.
			if (data == null) return;
			
			this.ID = data.ID;
			this.ParentCatalogID = data.ParentCatalogID;
			this.Level = data.Level;
			this.IconHeart = data.IconHeart;
			this.Title = data.Title;
			// Only ID and TalkerName are set on the author; the rest of the RegTalkerView keeps
			// its defaults.
			RegTalkerView post = new RegTalkerView();
				post.ID = data.PostTalkerID;
				post.TalkerName = data.PostTalker;
			this.PostTalker = post;
			this.PostTime = data.PostTime;
			// UpfileList is not converted from the data's UpfileData list and stays null until the
			// caller fills it.
			this.TextContent = data.TextContent;
		}
		
		/// <summary>主题的ID。</summary>
		public int ID
		{
			get { return m_ID; }

			set { m_ID = value; }
		}

		/// <summary>所属的父目录的ID。</summary>
		public int ParentCatalogID
		{
			get { return m_parentCatalogID; }
			
			set { m_parentCatalogID = value; }
		}
		
		/// <summary>主题等级。</summary>
		public TopicLevelEnum Level
		{
			get { return m_level; }

			set { m_level = value; }
		}

		/// <summary>主题的图标，表示哪个提心形。</summary>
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

		/// <summary>主题的发布者。</summary>
		public RegTalkerView PostTalker
		{
			get { return m_postTalker; }
			
			set { m_postTalker = value; }
		}
		
		/// <summary>主题的发布时间。</summary>
		public DateTime PostTime
		{
			get { return m_postTime; }
			
			set { m_postTime = value; }
		}

		/// <summary>主题的上传的文件列表。</summary>
		public IList<UpfileView> UpfileList
		{
			get { return m_upfileList; }

			set { m_upfileList = value; }
		}

	} // class

} // namespace
