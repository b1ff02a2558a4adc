/*
 * Selects uploaded files by the IDs of the replies they belong to, and keeps the inherited null
 * cache key.
 */
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>回复贴上传文件查询条件类。它不能用于直接查询本类的对象。</summary>
	public class ReplyUpfileWhereCondition : DummyWhereCondition
	{
		private int[] m_replyIDArray = null;

		public ReplyUpfileWhereCondition () : base()
		{
		}

		public int[] ReplyIDArray
		{
			get { return m_replyIDArray; }

			set { m_replyIDArray = value; }
		}

	} // class

} // namespace
