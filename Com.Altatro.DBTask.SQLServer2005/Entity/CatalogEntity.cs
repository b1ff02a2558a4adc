/*
 * Holds one catalog row as a mutable entity whose properties are all virtual, as NHibernate-mapped
 * classes use. It can be built empty, from an ID alone, or from a CatalogData, whose fields are
 * copied under the entity's own names. The two date getters pass the stored value through
 * NHibernateHelper.GetSafeTime, and the underscore-prefixed members carry topic and reply counts
 * and details of the last topic.
 */
namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
    using System;
    using Com.Altatro.Model.Msg;

    public class CatalogEntity
    {
        public CatalogEntity()
        { }

        public CatalogEntity(int ID)
        {
            this.ID = ID;
        }

        public CatalogEntity(CatalogData data) 
        {
            // A null CatalogData leaves every field at its default: -1 for IDs and order, null for
            // strings, DateTime.MinValue for the time.
            if (data == null) return ;

            this.ID = data.ID;
            // CatalogData's ParentID, Name and Description map to the differently named
            // ParentCatalogID, CatalogName and CatalogDescription.
            this.ParentCatalogID = data.ParentID;
            this.CatalogName = data.Name;
            this.CatalogDescription = data.Description;
            this.CreateTime = data.CreateTime;
            this.OrderID = data.OrderID;
        }

        public virtual int ID
        {
            get { return this.m_ID; }
            set { this.m_ID = value; }
        }

        public virtual int ParentCatalogID
        {
            get { return this.m_parentCatalogID; }
            set { this.m_parentCatalogID = value; }
        }

        public virtual string CatalogName
        {
            get { return this.m_catalogName; }
            set { this.m_catalogName = value; }
        }

        public virtual string CatalogDescription
        {
            get { return this.m_catalogDescription; }
            set { this.m_catalogDescription = value; }
        }

        public virtual int OrderID
        {
            get { return this.m_orderID; }
            set { this.m_orderID = value; }
        }

        public virtual DateTime CreateTime
        {
            // The field keeps the raw value that was set; only reads go through GetSafeTime, so an
            // unset DateTime.MinValue comes back in whatever form that helper returns.
            get { return NHibernateHelper.GetSafeTime(m_createTime); }
            set { m_createTime = value; }
        }

        /// <summary>
        /// The underscore-prefixed members are not filled by the CatalogData constructor, so they
        /// keep their 0 or -1 defaults unless other code or the mapping sets them.
        /// </summary>
        public virtual int _TopicCount
        {
            get { return m__TopicCount; }
            set { m__TopicCount = value; }
        }
        public virtual int _ReplyCount
        {
            get { return m__ReplyCount; }
            set { m__ReplyCount = value; }
        }
        public virtual int _LastTopicID
        {
            get { return m__LastTopicID; }
            set { m__LastTopicID = value; }
        }
        public virtual int _LastTopicIconHeart
        {
            get { return m__LastTopicIconHeart; }
            set { m__LastTopicIconHeart = value; }
        }
        public virtual string _LastTopicTitle
        {
            get { return m__LastTopicTitle; }
            set { m__LastTopicTitle = value; }
        }
        public virtual string _LastTopicPostTalker
        {
            get { return m__LastTopicPostTalker; }
            set { m__LastTopicPostTalker = value; }
        }
        public virtual DateTime _LastTopicPostTime
        {
            get { return NHibernateHelper.GetSafeTime(m__LastTopicPostTime); }
            set { m__LastTopicPostTime = value; }
        }

        /// <summary>
        /// -1 marks an unset ID, parent or order, unlike the two counters below, which start at 0.
        /// </summary>
        private int m_ID = -1;
        private int m_parentCatalogID = -1;
        private string m_catalogName = null;
        private string m_catalogDescription = null;
        private int m_orderID = -1;
        private DateTime m_createTime = DateTime.MinValue;
        private int m__TopicCount = 0;
        private int m__ReplyCount = 0;
        private int m__LastTopicID = -1;
        private int m__LastTopicIconHeart = -1;
        private string m__LastTopicTitle = null;
        private string m__LastTopicPostTalker = null;
        private DateTime m__LastTopicPostTime = DateTime.MinValue;
    }
}
