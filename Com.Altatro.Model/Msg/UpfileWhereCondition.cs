/*
 * Upload query condition using only inherited paging and order, with a null cache key.
 */
using Com.Altatro.Model;

namespace Com.Altatro.Model.Msg
{
	/// <summary>Upfile类的查询条件类。</summary>
	public class UpfileWhereCondition : DummyWhereCondition
	{
		
		public UpfileWhereCondition ()
		{
		}
		
	} // class

} // namespace
