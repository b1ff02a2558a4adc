/*
 * Display form of a registered member, with every field of RegTalkerData plus the current and
 * previous login times and IPs. TopicView and ReplyView create instances holding only ID and
 * TalkerName, and RegTalkerData has a constructor that copies most fields from it.
 */
using System;
namespace Com.Altatro.Model.People
{
	/// <summary>注册用户的展示类。</summary>
	[Serializable]
	public class RegTalkerView
	{
		/// <summary>
		/// -1 marks no member; views built from topics and replies take the post's author ID, which
		/// is -1 too when that was unset.
		/// </summary>
		private int m_ID = -1;
		private string m_talkerName = null;
		/// <summary>
		/// The view carries the password string, and RegTalkerData copies it across in its
		/// constructor.
		/// </summary>
		private string m_talkerPass = null;
		private string m_eMail = null;
		/// <summary>
		/// PassQuestion, PassAnswer and IsActive are held here but not copied by the RegTalkerData
		/// constructor, so edits to them on a view do not reach a data record built from it.
		/// </summary>
		private string m_passQuestion = null;
		private string m_passAnswer = null;
		private string m_signatureText = null;
		private bool m_isActive = false;
		/// <summary>
		/// DateTime.MinValue marks registration or login times not set.
		/// </summary>
		private DateTime m_regTime = DateTime.MinValue;
		/// <summary>
		/// Current and previous login times and IPs live only on the view; RegTalkerData has no
		/// such fields, so they are dropped when converting, and RegTalkerLoginResult holds the
		/// previous pair under the same names.
		/// </summary>
		private DateTime m_currLoginTime = DateTime.MinValue;
		private string m_currLoginIP = null;
		private DateTime m_lastLoginTime = DateTime.MinValue;
		private string m_lastLoginIP = null;
		/// <summary>
		/// Counts default to 0, as in RegTalkerData, so a new view reads as zero posts and deletes.
		/// </summary>
		private int m_pubCount = 0;
		private int m_delCount = 0;
		private DateTime m_birthDate = DateTime.MinValue;
		private string m_birthPlace = null;
		/// <summary>
		/// -1 is the unset gender, matching RegTalkerData.
		/// </summary>
		private int m_gender = -1;
		private string m_qq = null;
		private string m_msn = null;
		private string m_personalWeb = null;
		private string m_personalIntro = null;

		public RegTalkerView ()
		{
		}

		/// <summary>会员ID。</summary>
		public int ID
		{
			get { return m_ID; }
			
			set { m_ID = value; }
		}

		/// <summary>会员的昵称。</summary>
		public string TalkerName
		{
			get { return m_talkerName; }
			
			set { m_talkerName = value; }
		}
		
		/// <summary>会员的登录密码。</summary>
		public string TalkerPass
		{
			get { return m_talkerPass; }

			set { m_talkerPass = value; }
		}
	
		/// <summary>会员的E-mail地址。</summary>
		public string EMail
		{
			get { return m_eMail; }
			
			set { m_eMail = value; }
		}

		/// <summary>密码提示问题。</summary>
		public string PassQuestion
		{
			get { return m_passQuestion; }
			
			set { m_passQuestion = value; }
		}

		/// <summary>密码提示问题的答案。</summary>
		public string PassAnswer
		{
			get { return m_passAnswer; }
			
			set { m_passAnswer = value; }
		}

		/// <summary>会员的自助签名。</summary>
		public string SignatureText
		{
			get { return m_signatureText; }

			set { m_signatureText = value; }
		}

		/// <summary>会员是否已经激活可用。</summary>
		public bool IsActive
		{
			get { return m_isActive; }

			set { m_isActive = value; }
		}

		/// <summary>会员的注册时间。</summary>
		public DateTime RegTime
		{
			get { return m_regTime; }
			set { m_regTime = value; }
		}

		/// <summary>当前登入的时间。</summary>
		public DateTime CurrLoginTime
		{
			get { return m_currLoginTime; }

			set { m_currLoginTime = value; }
		}

		/// <summary>当前登陆的IP。</summary>
		public string CurrLoginIP
		{
			get { return m_currLoginIP; }

			set { m_currLoginIP = value; }
		}
		
		/// <summary>上一次登入的时间。</summary>
		public DateTime LastLoginTime
		{
			get { return m_lastLoginTime; }
			set { m_lastLoginTime = value; }
		}

		/// <summary>上一次登陆的IP。</summary>
		public string LastLoginIP
		{
			get { return m_lastLoginIP; }
			set { m_lastLoginIP = value; }
		}

		/// <summary>会员累积提交的的回复数。</summary>
		public int PubCount
		{
			get { return m_pubCount; }

			set { m_pubCount = value; }
		}

		/// <summary>会员累积提交的的删除数。</summary>
		public int DelCount
		{
			get { return m_delCount; }

			set { m_delCount = value; }
		}

		/// <summary>出生日期。</summary>
		public DateTime BirthDate
		{
			get { return m_birthDate; }

			set { m_birthDate = value; }
		}

		/// <summary>出生地。</summary>
		public string BirthPlace
		{
			get { return m_birthPlace; }

			set { m_birthPlace = value; }
		}

		/// <summary>性别。</summary>
		public int Gender
		{
			get { return m_gender; }

			set { m_gender = value; }
		}

		/// <summary>QQ号。</summary>
		public string QQ
		{
			get { return m_qq; }

			set { m_qq = value; }
		}

		/// <summary>MSN号。</summary>
		public string MSN
		{
			get { return m_msn; }

			set { m_msn = value; }
		}

		/// <summary>个人Web地址。</summary>
		public string PersonalWeb
		{
			get { return m_personalWeb; }

			set { m_personalWeb = value; }
		}

		/// <summary>个人简介。</summary>
		public string PersonalIntro
		{
			get { return m_personalIntro; }

			set { m_personalIntro = value; }
		}

	} // class

} // namespace
