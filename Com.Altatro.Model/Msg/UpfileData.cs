/*
 * Data record for one uploaded file, carrying its name, relative URL, content type, raw bytes,
 * size, uploader and post details. SaveAs writes the first SizeLen bytes of Content to a file, so
 * both must be set to match before it is called.
 */
using System;
using System.IO;
namespace Com.Altatro.Model.Msg
{
	/// <summary>上传文件的数据记录类。</summary>
	[Serializable]
	public class UpfileData
	{
		private int m_ID = -1;
		private string m_fileName = null; //the original file name.
		private string m_fileURL = null;
		private string m_contentType = null;
		/// <summary>
		/// Raw file bytes; SaveAs relies on SizeLen to know how many of them to write.
		/// </summary>
		private byte[] m_content = null;
		private int m_sizeLen = -1;
		private int m_postTalkerID = -1;
		private string m_postTalker = null;
		private DateTime m_postTime = DateTime.MinValue;
		private string m_description = null;
		private string m_clientIP = null;
		
		public UpfileData ()
		{
		}

		/// <summary>[仅供工具使用]上传文件的内码。</summary>
		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		/// <summary>上传文件的名字。</summary>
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

		/// <summary>上传文件的内容格式。</summary>
		public string ContentType
		{
			get { return m_contentType; }

			set { m_contentType = value; }
		}

		/// <summary>上传文件的二进制数据。</summary>
		public byte[] Content
		{
			get { return m_content; }

			set { m_content = value; }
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

		/// <summary>保存到磁盘的某个位置。</summary>
		public void SaveAs (string filePath)
		{
			// FileMode.Create makes a new file or truncates an existing one. Write throws if
			// Content is null, if SizeLen is negative (its default is -1) or if SizeLen exceeds
			// Content.Length; for example Content of 100 bytes with SizeLen 120 fails, while
			// SizeLen 60 writes just the first 60 bytes.
			using (FileStream fs = new FileStream(filePath, FileMode.Create)) {
				fs.Write(this.Content, 0, this.SizeLen);
				fs.Flush();
			}
		}
		
	} // class

} // namespace
