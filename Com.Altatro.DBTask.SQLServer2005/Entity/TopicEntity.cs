/*
 * Holds one topic row for NHibernate: the post itself, stored counters, and a summary of the
 * latest reply kept on the row. Most defaults are 0; only _RegTalkerID starts at -1. The TopicData
 * constructor fills only the post columns. TopicDBTaskImpl changes ClickCount, _ReplyCount and the
 * _LastReply fields in their own read-modify-write transactions.
 */
using System;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
	/// <summary>
	/// 相当于数据库表——帖子
	/// </summary>
	public class TopicEntity
	{
		/// <summary>
		/// The default key here is 0, unlike the -1 used by ReplyEntity and RegTalkerEntity, so a
		/// topic built without an ID reports 0.
		/// </summary>
		private int m_ID = 0;
		private int m_parentCatalogID = 0;
		private int m_topicLevel = 0;
		private int m_iconHeart = 0;
		private string m_title = null;
		//发贴者ID
		private int m__RegTalkerID = -1;
		private string m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		private string m_textContent = null;
		private bool m_isVote = false;
		private bool m_isClassic = false;
		private DateTime m_updateTime = DateTime.MinValue;
		private int m_clickCount = 0;
		private string m_clientIP = null;
		//回复数
		private int m__ReplyCount = 0;
		/// <summary>
		/// The _LastReply fields hold the latest reply's key, icon, title, poster name and time.
		/// UpdateLastReply overwrites them and adds one to _ReplyCount on each call.
		/// </summary>
		private int m__LastReplyID = 0;
		private int m__LastReplyIconHeart = 0;
		private string m__LastReplyTitle = null;
		private string m__LastReplyPostTalker = null;
		private DateTime m__LastReplyPostTime = DateTime.MinValue;
		
		public TopicEntity()
		{
		}

		public TopicEntity(int ID)
		{
			this.ID = ID;
		}

		/// <summary>
		/// A null data leaves every field at its default. IsVote, IsClassic, ClickCount,
		/// _ReplyCount and the _LastReply fields are never copied, so an entity built here holds
		/// false, 0 or null in them. TopicDBTaskImpl.Update hands such an entity to NHibernate.
		/// </summary>
		public TopicEntity(TopicData data)
		{
			if(data == null) return;
			
			ID = data.ID;
			ParentCatalogID = data.ParentCatalogID;
			// TopicLevel stores the enum as its int value, and TopicViewConverter casts it back to
			// TopicLevelEnum.
			TopicLevel = (int)data.Level;
			IconHeart = data.IconHeart;			
			Title = data.Title;

			_RegTalkerID = data.PostTalkerID;
			PostTalker = data.PostTalker;
			PostTime = data.PostTime;
			UpdateTime = data.UpdateTime;
			TextContent = data.TextContent;
			ClientIP = data.ClientIP;
		}

		#region Properties...
		
		public virtual int ID
		{
			get{return m_ID;}
			set{m_ID = value;}
		}

		public virtual int ParentCatalogID
		{
			get{return m_parentCatalogID;}
			set{m_parentCatalogID = value;}
		}

		public virtual int TopicLevel
		{
			get{return m_topicLevel;}
			set{m_topicLevel = value;}
		}

		public virtual int IconHeart
		{
			get{return m_iconHeart;}
			set{m_iconHeart = value;}
		}

		public virtual string Title
		{
			get{return m_title;}
			set{m_title = value;}
		}

		public virtual int _RegTalkerID
		{
			get { return m__RegTalkerID; }
			set { m__RegTalkerID = value; }
		}
		
		public virtual string PostTalker
		{
			get{return m_postTalker;}
			set{m_postTalker = value;}
		}
		
		public virtual DateTime PostTime
		{
			get{return NHibernateHelper.GetSafeTime(m_postTime);}
			set{m_postTime = value;}
		}
		
		public virtual string TextContent
		{
			get{return m_textContent;}
			set{m_textContent = value;}
		}
		
		public virtual bool IsVote
		{
			get{return m_isVote;}
			set{m_isVote = value;}
		}
		
		public virtual bool IsClassic
		{
			get{return m_isClassic;}
			set{m_isClassic = value;}
		}

		public virtual DateTime UpdateTime
		{
			get{return NHibernateHelper.GetSafeTime(m_updateTime);}
			set{m_updateTime = value;}
		}
		
		public virtual int ClickCount
		{
			get{return m_clickCount;}
			set{m_clickCount = value;}
		}

		public virtual string ClientIP
		{
			get{return m_clientIP;}
			set{m_clientIP = value;}
		}		

		public virtual int _ReplyCount
		{
			get { return m__ReplyCount; }
			set { m__ReplyCount = value; }
		}

		public virtual int _LastReplyID
		{
			get{return m__LastReplyID;}
			set{m__LastReplyID = value;}
		}

		public virtual int _LastReplyIconHeart
		{
			get{return m__LastReplyIconHeart;}
			set{m__LastReplyIconHeart = value;}
		}
		
		public virtual string _LastReplyTitle
		{
			get{return m__LastReplyTitle;}
			set{m__LastReplyTitle = value;}
		}
		
		public virtual string _LastReplyPostTalker
		{
			get{return m__LastReplyPostTalker;}
			set{m__LastReplyPostTalker = value;}
		}
		
		public virtual DateTime _LastReplyPostTime
		{
			// Like PostTime and UpdateTime, this time is read through NHibernateHelper.GetSafeTime
			// rather than returned raw.
			get{return NHibernateHelper.GetSafeTime(m__LastReplyPostTime);}
			set{m__LastReplyPostTime = value;}
		}
		#endregion
	}
}
