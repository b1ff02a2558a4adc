/*
 * Persistent entity for a message-book entry, saved through NHibernate and filled from an
 * LWordData; each field is reached through a virtual property, since NHibernate proxies need
 * overridable members.
 */
using System;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Entity
{    
    /// <summary>
    /// 留言实体对象
    /// </summary>    
    public class LWordEntity
    {
        int m_ID = 0;
        /// <summary>
        /// The poster ID defaults to -1 and keeps that value when an entry is built without data.
        /// </summary>
        int m_regTalkerID = -1;
        string m_postTalker = null;
        DateTime m_postTime = DateTime.MinValue;
        string m_textContent = null;
        string m_clientIP = null;

        public LWordEntity()
        { }
        /// <summary>
        /// Sets only the key; LWordDBTaskImpl.Delete passes such an instance to session.Delete.
        /// </summary>
        public LWordEntity(int ID)
        {
            this.ID = ID;
        }
        public LWordEntity(LWordData data)
        {
            // A null data object leaves every field at its default instead of throwing.
            if (data == null) return;

            this.ID = data.ID;
            this._RegTalkerID = data.PostTalkerID;
            this.PostTalker = data.PostTalker;
            this.PostTime = data.PostTime;
            this.TextContent = data.TextContent;
            this.ClientIP = data.ClientIP;
        }

        public virtual int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public virtual int _RegTalkerID
        {
            get { return m_regTalkerID; }
            set { m_regTalkerID = value; }
        }
        public virtual string PostTalker
        {
            get { return m_postTalker; }
            set { m_postTalker = value; }
        }
        public virtual DateTime PostTime
        {
            // The getter returns NHibernateHelper.GetSafeTime of the stored value rather than the
            // raw field, while the setter stores its input unchanged.
            get { return NHibernateHelper.GetSafeTime(m_postTime); }
            set { m_postTime = value; }
        }
        public virtual string TextContent
        {
            get { return m_textContent; }
            set { m_textContent = value; }
        }
        public virtual string ClientIP
        {
            get { return m_clientIP; }
            set { m_clientIP = value; }
        }
    }
}
