/*
 * Query condition for site messages by keyword and a post time range, serialised into a cache key.
 */
using System;
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	[Serializable]
	public class LWordWhereCondition : DummyWhereCondition
	{
		private string m_keyWord = null;
		private DateTime m_postTime0 = DateTime.MinValue;
		private DateTime m_postTime1 = DateTime.MinValue;
		
		public LWordWhereCondition ()
		{
		}

		public string KeyWord
		{
			get { return m_keyWord; }
			
			set { m_keyWord = value; }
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
			// The key lists KeyWord, both times and then the inherited PageIndex, PageSize and
			// OrderBy, so requests differing only by page get distinct keys; a null KeyWord prints
			// as empty.
			string ret = "";
			
			ret += string.Format("KeyWord = {0}, ", KeyWord);
			ret += string.Format("PostTime0 = {0}, ",	PostTime0);
			ret += string.Format("PostTime1 = {0}, ", PostTime1);
			ret += string.Format("PageIndex = {0}, ", PageIndex);
			ret += string.Format("PageSize = {0}, ", PageSize);
			ret += string.Format("OrderBy = {0}, ", OrderBy);

			return ret;
		}

	} // class

} // namespace
