/*
 * Abstract base for query conditions that carries paging and sort settings, each starting at -1 or
 * Undefine, plus a cache key that is null unless a subclass overrides GetCacheKey.
 */
namespace Com.Altatro.Model
{
	public abstract class DummyWhereCondition : IWhereCondition
	{
		private int m_pageIndex = -1;
		private int m_pageSize = -1;
		private OrderByEnum m_orderBy = OrderByEnum.Undefine;

		public DummyWhereCondition ()
		{
		}
		
		public virtual int PageIndex
		{
			get { return m_pageIndex; }

			set { m_pageIndex = value; }
		}

		public virtual int PageSize
		{
			get { return m_pageSize; }

			set { m_pageSize = value; }
		}

		public virtual OrderByEnum OrderBy
		{
			get { return m_orderBy; }

			set { m_orderBy = value; }
		}

		public virtual string GetCacheKey ()
		{
			return null;
		}
		
	} // class

} // namespace
