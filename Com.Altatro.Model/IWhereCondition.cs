/*
 * Paging, ordering and a cache key shared by query condition types.
 */
namespace Com.Altatro.Model
{
	public interface IWhereCondition
	{
		int PageIndex
		{
			get;
			set;
		}
		int PageSize
		{
			get;
			set;
		}
		OrderByEnum OrderBy
		{
			get;
			set;
		}
		string GetCacheKey();
	}
}
