namespace Com.Altatro.Model
{
	public enum OrderByEnum
	{
		/// <summary>
		/// Values group by entity: 1-9 topics, 10-12 replies, 13-15 guestbook messages,
		/// 16-17 the list fetchers; 0 is unset.
		/// </summary>
		Undefine			= 0	,
		//Topic部分
		TopicDefault		= 1	,
		TopicClickCountAsc	= 2	,
		TopicClickCountDesc	= 3	,
		TopicReplyCountAsc	= 4	,
		TopicReplyCountDesc	= 5	,
		TopicPostTimeAsc	= 6	,
		TopicPostTimeDesc	= 7	,
		PostTime_Post_Asc	= TopicPostTimeAsc	,
		PostTime_Post_Desc	= TopicPostTimeDesc	,
		TopicUpdateTimeAsc	= 8	,
		TopicUpdateTimeDesc	= 9	,
		DescByMTime			= TopicUpdateTimeDesc	,
		//Reply部分
		ReplyDefault		= 10,
		ReplyPostTimeAsc	= 11,
		ReplyPostTimeDesc	= 12,
		//LWord部分
		LWordDefault		= 13	,
		LWordPostTimeAsc	= 14	,
		LWordPostTimeDesc	= 15	,
		//列表检索器部分
		FCSP_Thread_ID		= 16	,
		LCSP_Thread_ID		= 17	,
	}
}
