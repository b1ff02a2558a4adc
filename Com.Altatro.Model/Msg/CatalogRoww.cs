/*
 * Display object for one catalog node: its own fields, topic and reply counts, the latest topic
 * and a list of child catalogs, so a tree of catalogs can be built by nesting instances in
 * SubCatalogList. Unset IDs and order read -1, counts start at 0, and references start null.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>用于显示目录及其子目录明细的展示类。</summary>

	[Serializable]
	public class CatalogRoww
	{
		/// <summary>
		/// -1 marks an ID not yet assigned; ParentID and OrderID use the same convention.
		/// </summary>
		private int m_ID = -1;
		private int m_parentID = -1;
		private string m_name = null;
		private string m_description = null;
		private DateTime m_createTime = DateTime.MinValue;
		private int m_orderID = -1;
		private int m_topicCount = 0;
		private int m_replyCount = 0;
		private TopicRoww m_lastTopic = null;
		private List<CatalogRoww> m_subCatalogList = null;

		public CatalogRoww ()
		{
		}
		
		/// <summary>===目录ID==。</summary>
		public int ID
		{
			get { return m_ID; }
			
			set { m_ID = value; }
		}
		
		/// <summary>父目录ID。</summary>
		public int ParentID
		{
			get { return m_parentID; }
			
			set { m_parentID = value; }
		}
		
		/// <summary>目录的名称。</summary>
		public string Name
		{
			get { return m_name; }
			
			set { m_name = value; }
		}
		
		/// <summary>目录的描述。</summary>
		public string Description
		{
			get { return m_description; }
			
			set { m_description = value; }
		}
		
		/// <summary>目录的创建日期。</summary>
		public DateTime CreateTime
		{
			get { return m_createTime; }
			
			set { m_createTime = value; }
		}

		/// <summary>显示目录的顺序号。</summary>
		public int OrderID
		{
			get { return m_orderID; }

			set { m_orderID = value; }
		}

		/// <summary> 此目录下的主题数。</summary>
		public int TopicCount
		{
			get { return m_topicCount; }
			
			set { m_topicCount = value; }
		}
		
		/// <summary>此目录下的回复数。</summary>
		public int ReplyCount
		{
			get { return m_replyCount; }
			
			set { m_replyCount = value; }
		}
		
		/// <summary>此目录下最新的一个主题。</summary>
		public TopicRoww LastTopic
		{
			get { return m_lastTopic; }
			
			set { m_lastTopic = value; }
		}

		/// <summary>此目录下子目录的集合。</summary>
		public List<CatalogRoww> SubCatalogList
		{
			get
			{
				// Created on first read, so the getter never returns null; with no setter,
				// children are added to the returned list, and every later read returns that same
				// instance.
				if (m_subCatalogList == null) m_subCatalogList = new List<CatalogRoww>();
				
				return m_subCatalogList;
			}
		}

	} // class

} // namespace
