/*
 * Holds one uploaded-file record as a mutable entity with virtual properties, built empty, from an
 * ID, or copied from an UpfileData. UpfileDBTaskImpl builds it from UpfileData before saving a new
 * row, and from an ID alone when deleting one.
 */
namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
    using System;
    using Com.Altatro.Model.Msg;

    public class UpfileEntity
    {
        #region constructors
        public UpfileEntity()
        { }

        /// <summary>
        /// Only ID is set, which is what UpfileDBTaskImpl.Delete passes to the session to remove a
        /// row by key.
        /// </summary>
        public UpfileEntity(int ID)
        {
            this.ID = ID;
        }

        public UpfileEntity(UpfileData data)
        {
            // A null UpfileData leaves every field at its default.
            if (data == null) return ;

            this.ID = data.ID;
            this.FileName = data.FileName;
            this.FileURL = data.FileURL;
            this.ContentType = data.ContentType;
            this.SizeLen = data.SizeLen;
            // The data's PostTalkerID is stored as _RegTalkerID, and its Description is later
            // stored as UpfileDescription.
            this._RegTalkerID = data.PostTalkerID;
            this.PostTalker = data.PostTalker;
            this.PostTime = data.PostTime;
            this.UpfileDescription = data.Description;
            this.ClientIP = data.ClientIP;
        }
        #endregion constructors

        #region properties
        public virtual int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public virtual string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public virtual string FileURL
        {
            get { return m_fileURL; }
            set { m_fileURL = value; }
        }

        public virtual string ContentType
        {
            get { return m_contentType; }
            set { m_contentType = value; }
        }

        public virtual int SizeLen
        {
            get { return m_sizeLen; }
            set { m_sizeLen = value; }
        }

        public virtual int _RegTalkerID
        {
            get { return m__RegTalkerID; }
            set { m__RegTalkerID = value; }
        }

        public virtual string PostTalker
        {
            get { return m_postTalker; }
            set { m_postTalker = value; }
        }

        /// <summary>
        /// Unlike CatalogEntity's date properties, PostTime returns the raw stored value without
        /// GetSafeTime.
        /// </summary>
        public virtual DateTime PostTime
        {
            get { return m_postTime; }
            set { m_postTime = value; }
        }

        public virtual string UpfileDescription
        {
            get { return m_upfileDescription; }
            set { m_upfileDescription = value; }
        }

        public virtual string ClientIP
        {
            get { return m_clientIP; }
            set { m_clientIP = value; }
        }
        #endregion properties

        #region fields
        private int m_ID = -1;

        private string m_fileName = null;
        private string m_fileURL = null;
        private string m_contentType = null;
        /// <summary>
        /// -1 marks an unset integer, so an unset SizeLen reads as -1, not as an empty file of
        /// length 0.
        /// </summary>
        private int m_sizeLen = -1;
        private int m__RegTalkerID = -1;
        private string m_postTalker = null;
        private DateTime m_postTime = DateTime.MinValue;
        private string m_upfileDescription = null;
        private string m_clientIP = null;
        #endregion fields
    }
}
