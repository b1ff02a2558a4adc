/*
 * Result of a login: the member ID and the time and IP of the previous login, with -1,
 * DateTime.MinValue and null meaning not set.
 */
using System;
namespace Com.Altatro.Model.People
{
	/// <summary>登陆结果类，一般被放在<Context>容器中。</summary>
	[Serializable]
	public class RegTalkerLoginResult
	{
		/// <summary>
		/// -1 is the unset member ID.
		/// </summary>
		private int m_talkerID = -1;
		private DateTime m_lastLoginTime = DateTime.MinValue;
		private string m_lastLoginIP = null;
		
		public RegTalkerLoginResult ()
		{
		}

		/// <summary>登陆用户的ID号。</summary>
		public int TalkerID
		{
			get { return m_talkerID; }
			
			set { m_talkerID = value; }
		}
		
		/// <summary>登陆用户上一次登陆的时间。</summary>
		public DateTime LastLoginTime
		{
			get { return m_lastLoginTime; }

			set { m_lastLoginTime = value; }
		}

		/// <summary>登陆用户上一次登陆的IP。</summary>
		public string LastLoginIP
		{
			get { return m_lastLoginIP; }

			set { m_lastLoginIP = value; }
		}
		
	} // class

} // namespace
