namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
    using System;
    using Com.Altatro.Model.Msg;

    /// <summary>
    /// NHibernate-mapped reply row. The members are virtual so that NHibernate can build proxies.
    /// </summary>
    public class ReplyEntity
    {
        #region constructors
        public ReplyEntity()
        { }

        public ReplyEntity(int ID)
        {
            this.ID = ID;
        }

        /// <summary>
        /// When data is non-null, data.PostTalkerView must be non-null too. Its LoginName is stored
        /// as PostTalker, alongside _RegTalkerID.
        /// </summary>
        public ReplyEntity(ReplyData data) 
        {
            if (data == null) return ;

            this.ID = data.ID;
            this.ParentTopicID = data.ParentTopicID;
            this.Title = data.Title;
            this.TextContent = data.TextContent;
            this.PostTalker = data.PostTalkerView.LoginName;
            this._RegTalkerID = data.PostTalkerID;
            this.PostTime = data.PostTime;
            this.IconHeart = data.IconHeart;
            this.ClientIP = data.ClientIP;
        }
        #endregion constructors

        #region properties
        public virtual int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public virtual int ParentTopicID
        {
            get { return this.m_parentTopicID; }
            set { this.m_parentTopicID = value; }
        }

        public virtual string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        public virtual string TextContent
        {
            get { return m_textContent; }
            set { m_textContent = value; }
        }

        public virtual string PostTalker
        {
            get { return m_postTalker; }
            set { m_postTalker = value; }
        }

        public virtual int _RegTalkerID
        {
            get { return m__RegTalkerID; }
            set { m__RegTalkerID = value; }
        }

        public virtual DateTime PostTime
        {
            // Read through NHibernateHelper.GetSafeTime, because the field itself defaults to
            // DateTime.MinValue.
            get { return NHibernateHelper.GetSafeTime(m_postTime); }
            set { m_postTime = value; }
        }

        public virtual int IconHeart
        {
            get { return m_iconHeart; }
            set { m_iconHeart = value; }
        }

        public virtual string ClientIP
        {
            get { return m_clientIP; }
            set { m_clientIP = value; }
        }
        #endregion properties

        #region fields
        /// <summary>
        /// -1 on ID, ParentTopicID, _RegTalkerID and IconHeart marks a value that has not been set.
        /// </summary>
        private int m_ID = -1;

        private int m_parentTopicID = -1;
        private string m_title = null;
        private string m_textContent = null;
        private string m_postTalker = null;
        private int m__RegTalkerID = -1;
        private DateTime m_postTime = DateTime.MinValue;
        private int m_iconHeart = -1;
        private string m_clientIP = null;
        #endregion fields
    }
}
