/*
 * Describes who starts an operation: ID, name, client IP or process port, a server ID and an actor
 * class. The class is sealed and not marked Serializable, unlike the data and view records; fields
 * start at -1, null and ActorClassEnum.Undefined.
 */
namespace Com.Altatro.Model.People
{
	/// <summary>事务发起者的相关信息。</summary>
	public sealed class Actor
	{
		private int m_ID = -1;
		private string m_name = null;
		private string m_clientIP = null;
		private string m_serverID = null;
		private ActorClassEnum m_actorClass = ActorClassEnum.Undefined;
		
		public Actor ()
		{
		}
		
		/// <summary>事务发起者的ID。</summary>
		public int ID
		{
			get { return m_ID; }
			
			set { m_ID = value; }
		}
		
		/// <summary>事务发起者的名字。</summary>
		public string Name
		{
			get { return m_name; }
			
			set { m_name = value; }
		}
		
		/// <summary>Web服务端看到的客户端的IP或客户端进程端口。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }
			
			set { m_clientIP = value; }
		}
		
		/// <summary>待定。</summary>
		public string ServerID
		{
			get { return m_serverID; }
			
			set { m_serverID = value; }
		}

		/// <summary>事务发起者的类型。</summary>
		public ActorClassEnum ActorClass
		{
			get { return m_actorClass; }

			set { m_actorClass = value; }
		}
		
	} // class

} // namespace
