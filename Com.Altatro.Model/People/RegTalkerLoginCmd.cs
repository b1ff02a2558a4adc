/*
 * Login request holding a member name, password, login time and client IP.
 */
using System;
namespace Com.Altatro.Model.People
{
	/// <summary>注册会员登陆信息，一般被放在<Context>容器中。</summary>
	[Serializable]
	public class RegTalkerLoginCmd
	{
		/// <summary>
		/// Both name and password start null, which the parameterless constructor leaves in place.
		/// </summary>
		private string m_talkerName = null;
		private string m_talkerPass = null;
		private DateTime m_loginTime = DateTime.MinValue;
		private string m_clientIP = null;
		/// <summary>无参的构造函数。</summary>
		public RegTalkerLoginCmd ()
		{
		}

		/// <summary>通过会员的昵称和登陆密码构建登陆信息。</summary>
		public RegTalkerLoginCmd (string nickName, string loginPass)
		{
			// Only name and password are set; LoginTime stays DateTime.MinValue and ClientIP null
			// until the caller fills them.
			TalkerName = nickName;
			TalkerPass = loginPass;
		}
		/// <summary>会员名称或登陆账号。</summary>
		public string TalkerName
		{
			get { return m_talkerName; }

			set { m_talkerName = value; }
		}
		

		/// <summary>登陆密码。</summary>
		public string TalkerPass
		{
			get { return m_talkerPass; }

			set { m_talkerPass = value; }
		}

		/// <summary>登陆时间。</summary>
		public DateTime LoginTime
		{
			get { return m_loginTime; }

			set { m_loginTime = value; }
		}

		/// <summary>登陆IP。</summary>
		public string ClientIP
		{
			get { return m_clientIP; }

			set { m_clientIP = value; }
		}
		
	} // class

} // namespace
