/*
 * Link entity that joins one topic to one attachment by their IDs; every key starts at -1 until it
 * is set, and the properties are virtual so NHibernate can proxy them.
 */
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
    /// <summary>
    /// 主题-附件关系实体对象
    /// </summary>
    public class TopicUpfileEntity
    {
        int m_ID = -1;
        int m_topicID = -1;
        int m_upfileID = -1;

        public TopicUpfileEntity() { }

        public virtual int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public virtual int TopicID
        {
            get { return m_topicID; }
            set { m_topicID = value; }
        }
        public virtual int UpfileID
        {
            get { return m_upfileID; }
            set { m_upfileID = value; }
        }
    }
}
