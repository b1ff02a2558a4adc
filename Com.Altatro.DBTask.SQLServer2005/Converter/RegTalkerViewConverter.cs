/*
 * Copies a stored user row (RegTalkerEntity) into the RegTalkerView model field by field.
 * TopicDBTaskImpl.ViewTopic uses it to attach the poster to a topic.
 */
using System;

using Com.Altatro.DBTask.SQLServer2005.Entity;
using Com.Altatro.Model.People;

namespace Com.Altatro.DBTask.SQLServer2005.Converter
{
	/// <summary>
	/// 转换器
	/// </summary>
	internal class RegTalkerViewConverter 
		:IConverter< RegTalkerEntity, RegTalkerView>
	{
		public RegTalkerView Convert(RegTalkerEntity objSrc)
		{
			// A null entity gives a null view rather than an empty one, so callers must check the
			// result.
			if(objSrc == null) return null;
			
			RegTalkerView talkerView = new RegTalkerView();
			talkerView.ID              = objSrc.ID;
			talkerView.TalkerName      = objSrc.TalkerName;
			talkerView.TalkerPass      = objSrc.TalkerPass;
			talkerView.EMail           = objSrc.EMail;
			talkerView.RegTime         = objSrc.RegTime;
			talkerView.SignatureText   = objSrc.SignatureText;
			talkerView.IsActive        = objSrc.IsActive;
			talkerView.CurrLoginTime   = objSrc.CurrLoginTime;
			talkerView.CurrLoginIP     = objSrc.CurrLoginIP;
			talkerView.LastLoginTime   = objSrc.LastLoginTime;
			talkerView.LastLoginIP     = objSrc.LastLoginIP;
			// The entity's underscore-prefixed counters map to PubCount and DelCount.
			// SessionCredential is the one entity field not copied to the view.
			talkerView.PubCount        = objSrc._PubCount;
			talkerView.DelCount        = objSrc._DelCount;
			talkerView.BirthDate       = objSrc.BirthDate;
			talkerView.BirthPlace      = objSrc.BirthPlace;
			talkerView.Gender          = objSrc.Gender;
			talkerView.QQ              = objSrc.QQ;
			talkerView.MSN             = objSrc.MSN;
			talkerView.PersonalWeb     = objSrc.PersonalWeb;
			talkerView.PersonalIntro   = objSrc.PersonalIntro;
			
			return talkerView;
		}
	}
}
