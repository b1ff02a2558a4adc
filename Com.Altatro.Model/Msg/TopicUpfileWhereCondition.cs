/*
 * Selects uploaded files by the IDs of the topics that own them, and keeps the inherited null
 * cache key.
 */
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>主题上传的文件的查询条件类。它不能用于直接查询这个类的对象。</summary>
	public class TopicUpfileWhereCondition : DummyWhereCondition
	{
		private int[] m_topicIDArray = null;

		public TopicUpfileWhereCondition () : base()
		{
		}

		public int[] TopicIDArray
		{
			get { return m_topicIDArray; }

			set { m_topicIDArray = value; }
		}

	} // class

} // namespace
