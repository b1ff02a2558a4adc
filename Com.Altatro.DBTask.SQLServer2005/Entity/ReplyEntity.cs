/*
 * Holds one reply row as NHibernate persists it, with defaults of -1 for numbers,
 * DateTime.MinValue for times and null for text. The ReplyData constructor fills every column from
 * the model and maps PostTalkerID onto _RegTalkerID. The virtual properties let NHibernate proxy
 * the class.
 */
using System;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
	/// <summary>
	/// 相当于数据库表——回复
	/// </summary>
	public class ReplyEntity
	{
		private int m_ID = -1;
		private int m_parentTopicID = -1;				
		private int m_iconHeart = -1;
		private string m_title = null;
		private int m__RegTalkerID = -1;
		private string m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		private DateTime m_updateTime = DateTime.MinValue;
		private string m_textContent = null;
		private string m_clientIP = null;
		
		public ReplyEntity()
		{
		}

		/// <summary>
		/// Builds an entity carrying only its key, with every other field at its default.
		/// </summary>
		public ReplyEntity(int ID)
		{
			this.ID = ID;
		}

		public ReplyEntity(ReplyData data)
		{
			// A null data leaves the entity at its defaults, ID -1, rather than throwing.
			if(data == null) return;

			ID = data.ID;
			ParentTopicID = data.ParentTopicID;
			IconHeart = data.IconHeart;			
			Title = data.Title;

			// The poster's numeric key goes to _RegTalkerID, while PostTalker is copied as a
			// separate text column.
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

		public virtual int ParentTopicID
		{
			get{return m_parentTopicID;}
			set{m_parentTopicID = value;}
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
			// Both time getters pass the stored value through NHibernateHelper.GetSafeTime rather
			// than returning the field directly.
			get{return NHibernateHelper.GetSafeTime(m_postTime);}
			set{m_postTime = value;}
		}
	
		public virtual DateTime UpdateTime
		{
			get{return NHibernateHelper.GetSafeTime(m_updateTime);}
			set{m_updateTime = value;}
		}
		
		public virtual string TextContent
		{
			get{return m_textContent;}
			set{m_textContent = value;}
		}

		public virtual string ClientIP
		{
			get{return m_clientIP;}
			set{m_clientIP = value;}
		}		

		#endregion
	}
}
