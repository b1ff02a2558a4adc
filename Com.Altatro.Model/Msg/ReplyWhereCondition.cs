/*
 * Query condition for replies within a topic, by title, author name and a post time range, with a
 * cache key built from all of them.
 */
using System;
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>回复贴的查询条件类。</summary>
	[Serializable]
	public class ReplyWhereCondition : DummyWhereCondition
	{
		/// <summary>
		/// -1 is the unset topic ID and appears as such in the cache key.
		/// </summary>
		private int m_parentTopicID = -1;
		private string m_title = null;
		private string m_postTalker = null;
		private DateTime m_postTime0 = DateTime.MinValue;
		private DateTime m_postTime1 = DateTime.MinValue;
		
		public ReplyWhereCondition ()
		{
		}

		public int ParentTopicID
		{
			get { return m_parentTopicID; }
			
			set { m_parentTopicID = value; }
		}
		
		public string Title
		{
			get { return m_title; }
			
			set { m_title = value; }
		}

		public string PostTalker
		{
			get { return m_postTalker; }
			
			set { m_postTalker = value; }
		}

		public DateTime PostTime0
		{
			get { return m_postTime0; }
			
			set { m_postTime0 = value; }
		}

		public DateTime PostTime1
		{
			get { return m_postTime1; }
			
			set { m_postTime1 = value; }
		}

		public override string GetCacheKey ()
		{
			// Field order is fixed and the inherited PageIndex, PageSize and OrderBy are appended,
			// so two conditions give equal keys only when every listed value prints the same.
			string ret = "";
			
			ret += string.Format("ParentTopicID = {0}, ", ParentTopicID);
			ret += string.Format("Title = {0}, ", Title);
			ret += string.Format("PostTalker = {0}, ", PostTalker);
			ret += string.Format("PostTime0 = {0}, ", PostTime0);
			ret += string.Format("PostTime1 = {0}, ", PostTime1);
			ret += string.Format("PageIndex = {0}, ", PageIndex);
			ret += string.Format("PageSize = {0}, ", PageSize);
			ret += string.Format("OrderBy = {0}, ", OrderBy);

			return ret;
		}

	} // class

} // namespace
