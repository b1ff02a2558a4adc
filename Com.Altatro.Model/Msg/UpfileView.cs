/*
 * Display form of an uploaded file, with the same fields as UpfileData except the raw bytes and
 * with no save method, so pages get file details without the content. Unlike UpfileData it is not
 * marked Serializable, and it has no constructor taking an UpfileData, so callers copy fields one
 * by one.
 */
using System;
namespace Com.Altatro.Model.Msg
{
	/// <summary>上传文件的数据记录类。</summary>
	public class UpfileView
	{
		private int m_ID = -1;
		private string m_fileName = null;
		private string m_fileURL = null;
		private string m_contentType = null;
		/// <summary>
		/// -1 marks a size not yet set; a file of zero bytes reads 0.
		/// </summary>
		private int m_sizeLen = -1;
		/// <summary>
		/// -1 is the unset uploader ID, as in UpfileData.
		/// </summary>
		private int m_postTalkerID = -1;
		private string m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		private string m_description = null;
		private string m_clientIP = null;

		public UpfileView ()
		{
		}

		/// <summary>[仅供工具使用]上传文件的内码。</summary>
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		/// <summary>【工具使用】上传文件的名字。</summary>
		public string FileName
			{
			get { return m_fileName; }
			set { m_fileName = value; }
		}

		/// <summary>【工具使用】上传文件的相对路径。</summary>
		public string FileURL
		{
			get { return m_fileURL; }

			set { m_fileURL = value; }
		}

		/// <summary>【工具使用】上传文件的内容格式。</summary>
		public string ContentType
		{
			get { return m_contentType; }

			set { m_contentType = value; }
		}

		/// <summary>上传文件的大小。</summary>
		public int SizeLen
		{
			get { return m_sizeLen; }

			set { m_sizeLen = value; }
		}

		/// <summary>上传会员的ID号。</summary>
		public int PostTalkerID
		{
			get { return m_postTalkerID; }

			set { m_postTalkerID = value; }
		}

		/// <summary>上传会员的名。</summary>
		public string PostTalker
		{
			get { return m_postTalker; }

			set { m_postTalker = value; }
		}

		/// <summary>上传的时间。</summary>
		public DateTime PostTime
		{
			get { return m_postTime; }

			set { m_postTime = value; }
		}

		/// <summary>文件描述。</summary>
		public string Description
		{
			get { return m_description; }

			set { m_description = value; }
		}

		/// <summary>上传会员的IP地址。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }

			set { m_clientIP = value; }
		}
		
	} // class

} // namespace
