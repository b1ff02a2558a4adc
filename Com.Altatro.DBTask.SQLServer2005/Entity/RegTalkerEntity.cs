/*
 * Holds one user row as NHibernate loads and saves it, with one backing field per column. Fields
 * start at sentinels: -1 for ID, counters and Gender, DateTime.MinValue for dates, and null for
 * text. The RegTalkerData constructor overwrites only the fields it copies. Every property is
 * virtual, as NHibernate needs for its runtime proxies.
 */
using System;

using Com.Altatro.Model.People;

namespace Com.Altatro.DBTask.SQLServer2005.Entity
{
	/// <summary>
	/// 相当于数据库表——用户
	/// </summary>
	public class RegTalkerEntity
	{
		/// <summary>
		/// -1 marks an entity with no identity yet. The ID-only constructor sets just this field
		/// and leaves every other field at these defaults.
		/// </summary>
		private int m_ID = -1;
		private string m_talkerName = null;
		private string m_talkerPass = null;
		private string m_eMail = null;
		private DateTime m_regTime = DateTime.MinValue;
		private string m_signatureText = null;
		private DateTime m_currLoginTime = DateTime.MinValue;
		private string m_currLoginIP = null;
		private DateTime m_lastLoginTime = DateTime.MinValue;
		private string m_lastLoginIP = null;
		private bool m_isActive = false;
		/// <summary>
		/// Neither data constructor sets SessionCredential, and RegTalkerViewConverter does not
		/// copy it, so it changes only through its setter.
		/// </summary>
		private string m_sessionCredential = null; 
		private int m__PubCount = -1;
		private int m__DelCount = -1;
		private DateTime m_birthDate = DateTime.MinValue;
		private string m_birthPlace = null;
		private int m_gender = -1;
		private string m_qq = null;
		private string m_msn = null;
		private string m_personalWeb = null;
		private string m_personalIntro = null;
		
		public RegTalkerEntity()
		{
		}

		public RegTalkerEntity(int ID)
		{
			this.ID = ID;
		}

		/// <summary>
		/// Copies the registration and profile fields from data. The login times and IPs, IsActive
		/// and SessionCredential keep their defaults, so an entity built here holds IsActive false
		/// and DateTime.MinValue in its login-time fields. A null data leaves every field at its
		/// default.
		/// </summary>
		public RegTalkerEntity(RegTalkerData data)
		{
			if(data == null) return;

			ID = data.ID;	
			TalkerName = data.TalkerName;
			TalkerPass = data.TalkerPass;
			EMail = data.EMail;

			RegTime = data.RegTime;
			SignatureText = data.SignatureText;
			// The model's PubCount and DelCount land in the underscore-prefixed counter
			// properties.
			_PubCount = data.PubCount;
			_DelCount = data.DelCount;

			BirthDate = data.BirthDate;
			BirthPlace = data.BirthPlace;
			Gender = data.Gender;
			QQ = data.QQ;
			MSN = data.MSN;
			PersonalWeb = data.PersonalWeb;
			PersonalIntro = data.PersonalIntro;
		}

		//属性
		#region Properties...
		public virtual int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}

		public virtual string TalkerName
		{
			get{ return m_talkerName; }
			set{ m_talkerName = value; }
		}

		public virtual string TalkerPass
		{
			get{ return m_talkerPass; }
			set{ m_talkerPass = value; }
		}

		public virtual string EMail
		{
			get{ return m_eMail; }
			set{ m_eMail = value; }
		}

		public virtual DateTime RegTime
		{
			// Reads pass m_regTime through NHibernateHelper.GetSafeTime instead of returning the
			// field directly. The login, last-login and birth-date getters follow the same
			// pattern.
			get{ return NHibernateHelper.GetSafeTime(m_regTime); }
			set{ m_regTime = value; }
		}

		public virtual string SignatureText
		{
			get{ return m_signatureText; }
			set{ m_signatureText = value; }
		}

		public virtual DateTime CurrLoginTime
		{
			get{ return NHibernateHelper.GetSafeTime(m_currLoginTime); }
			set{ m_currLoginTime = value; }
		}

		public virtual string CurrLoginIP
		{
			get{ return m_currLoginIP; }
			set{ m_currLoginIP = value; }
		}

		public virtual DateTime LastLoginTime
		{
			get{ return NHibernateHelper.GetSafeTime(m_lastLoginTime); }
			set{ m_lastLoginTime = value; }
		}

		public virtual string LastLoginIP
		{
			get{ return m_lastLoginIP; }
			set{ m_lastLoginIP = value; }
		}

		public virtual bool IsActive
		{
			get{ return m_isActive; }
			set{ m_isActive = value; }
		}

		public virtual string SessionCredential
		{
			get{ return m_sessionCredential; }
			set{ m_sessionCredential = value; }
		}

		public virtual int _PubCount
		{
			get{ return m__PubCount; }
			set{ m__PubCount = value; }
		}

		public virtual int _DelCount
		{
			get{ return m__DelCount; }
			set{ m__DelCount = value; }
		}

		public virtual DateTime BirthDate
		{
			get{ return NHibernateHelper.GetSafeTime(m_birthDate); }
			set{ m_birthDate = value; }
		}

		public virtual string BirthPlace
		{
			get{ return m_birthPlace; }
			set{ m_birthPlace = value; }
		}

		public virtual int Gender
		{
			get{ return m_gender; }
			set{ m_gender = value; }
		}

		public virtual string QQ
		{
			get{ return m_qq; }
			set{ m_qq = value; }
		}

		public virtual string MSN
		{
			get{ return m_msn; }
			set{ m_msn = value; }
		}

		public virtual string PersonalWeb
		{
			get{ return m_personalWeb; }
			set{ m_personalWeb = value; }
		}

		public virtual string PersonalIntro
		{
			get{ return m_personalIntro; }
			set{ m_personalIntro = value; }
		}
		#endregion
	}
}
