/*
 * Data record for a registered member, with login name and password, recovery question, profile
 * details, activation flag and counts. Its second constructor copies a RegTalkerView into it field
 * by field; login times and IPs exist only on the view and have no place here.
 */
using System;
namespace Com.Altatro.Model.People
{
	/// <summary>注册用户的数据记录类。</summary>
	[Serializable]
	public class RegTalkerData
	{
		private int m_ID = -1;
		private string m_talkerName = null;
		private string m_talkerPass = null;
		private string m_email = null;
		private string m_passQuestion = null;
		private string m_passAnswer = null;
		/// <summary>
		/// DateTime.MinValue marks a registration or birth date not set.
		/// </summary>
		private DateTime m_regTime = DateTime.MinValue;
		private string m_signatureText = null;
		/// <summary>
		/// Starts false, so a member is inactive until set; the view constructor does not copy
		/// IsActive, leaving it false.
		/// </summary>
		private bool m_isActive = false;
		/// <summary>
		/// Counts start at 0, as in RegTalkerView. The view constructor overwrites both with the
		/// view's values.
		/// </summary>
		private int m_pubCount = 0;
		private int m_delCount = 0;
		private DateTime m_birthDate = DateTime.MinValue;
		private string m_birthPlace = null;
		/// <summary>
		/// -1 is the unset gender value, the same default RegTalkerView uses.
		/// </summary>
		private int m_gender = -1;
		private string m_qq = null;
		private string m_msn = null;
		private string m_personalWeb = null;
		private string m_personalIntro = null;
		
		public RegTalkerData ()
		{
		}
		
		public RegTalkerData (RegTalkerView view)
		{
			// A null view returns at once and leaves every field at its default, without throwing.
			if (view == null) return;
			// Copies ID, name, password, e-mail, registration time, signature, counts, birth data,
			// gender, contact fields and personal web and intro. PassQuestion, PassAnswer and
			// IsActive are not copied and stay null or false, so a record built from a view needs
			// them set separately before it carries the full member.
			this.ID = view.ID;
			this.TalkerName = view.TalkerName;
			// The password is copied as whatever string the view holds; no transformation is done
			// here.
			this.TalkerPass = view.TalkerPass;
			this.EMail = view.EMail;
			this.RegTime = view.RegTime;
			this.SignatureText = view.SignatureText;
			this.PubCount = view.PubCount;
			this.DelCount = view.DelCount;
			this.BirthDate = view.BirthDate;
			this.BirthPlace = view.BirthPlace;
			this.Gender = view.Gender;
			this.QQ = view.QQ;
			this.MSN = view.MSN;
			this.PersonalWeb = view.PersonalWeb;
			this.PersonalIntro = view.PersonalIntro;
		}

		/// <summary>注册会员的ID。</summary>
		public int ID
		{
			get{ return m_ID; }
			
			set{ m_ID = value; }
		}

		/// <summary>会员的昵称。</summary>
		public string TalkerName
		{
			get{ return m_talkerName; }
			set{ m_talkerName = value; }
		}

		/// <summary>会员的登录密码。</summary>
		public string TalkerPass
		{
			get{ return m_talkerPass; }
			set{ m_talkerPass = value; }
		}

		/// <summary>会员的E-mail地址。</summary>
		public string EMail
		{
			get{ return m_email; }
			set{ m_email = value; }
		}

		/// <summary>密码提示问题。</summary>
		public string PassQuestion
		{
			get{ return m_passQuestion; }
			set{ m_passQuestion = value; }
		}

		/// <summary>密码提示问题的答案。</summary>
		public string PassAnswer
		{
			get{ return m_passAnswer; }
			set{ m_passAnswer = value; }
		}

		/// <summary>会员的注册时间。</summary>
		public DateTime RegTime
		{
			get{ return m_regTime; }
			set{ m_regTime = value; }
		}

		/// <summary>会员的自助签名。</summary>
		public string SignatureText
		{
			get{ return m_signatureText; }
			set{ m_signatureText = value; }
		}

		/// <summary>会员是否已经激活可用。</summary>
		public bool IsActive
		{
			get{ return m_isActive; }

			set{ m_isActive = value; }
		}

		/// <summary>会员累积提交的的回复数。</summary>
		public int PubCount
		{
			get{ return m_pubCount; }

			set{ m_pubCount = value; }
		}

		/// <summary>会员累积提交的的删除数。</summary>
		public int DelCount
		{
			get{ return m_delCount; }

			set{ m_delCount = value; }
		}

		/// <summary>出生日期。</summary>
		public DateTime BirthDate
		{
			get{ return m_birthDate; }

			set{ m_birthDate = value; }
		}

		/// <summary>出生地。</summary>
		public string BirthPlace
		{
			get{ return m_birthPlace; }

			set{ m_birthPlace = value; }
		}

		/// <summary>性别。</summary>
		public int Gender
		{
			get{ return m_gender; }

			set{ m_gender = value; }
		}

		/// <summary>QQ号。</summary>
		public string QQ
		{
			get{ return m_qq; }

			set{ m_qq = value; }
		}

		/// <summary>MSN号。</summary>
		public string MSN
		{
			get{ return m_msn; }

			set{ m_msn = value; }
		}

		/// <summary>个人Web地址。</summary>
		public string PersonalWeb
		{
			get{ return m_personalWeb; }

			set{ m_personalWeb = value; }
		}

		/// <summary>个人简介。</summary>
		public string PersonalIntro
		{
			get{ return m_personalIntro; }

			set{ m_personalIntro = value; }
		}

	} // class

} // namespace
