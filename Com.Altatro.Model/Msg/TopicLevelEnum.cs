/*
 * Ranks topics in three levels; Null and Normal share value zero.
 */
namespace Com.Altatro.Model.Msg
{
	public enum TopicLevelEnum
	{
		Null			= 0	,
		Normal			= Null	,
		Medium			= 1	,
		Highest			= 2 ,
	}
}
