/*
 * Contract for a fetcher that runs one condition type and returns results plus a count.
 */
using Com.Altatro.Model;

namespace Com.Altatro.DBTask.SQLServer2005.ListFetcher
{
    interface IListFetcher<TWhere, TResult> where TWhere : class, IWhereCondition
    {
        TResult Fetch(TWhere wc, out int totalRecords);
    }
}
