namespace Com.Altatro.Model.People
{
	public enum ActorClassEnum
	{
		/// <summary>
		/// Values skip numbers (11, 13, 17, 23); match members, never step by one.
		/// </summary>
		Undefined		= 0	,//没有设置
		Guest			= 11,//游客
		RegTalker		= 13,//注册人员
		RegManager		= 17,//管理人员
		RegOwner		= 23,//所有人
	}
}
