/*
 * Edits a registered talker's profile. The host sets TalkerInfo and calls DataBind to fill the
 * inputs, and TalkerInfo then travels in view state across postbacks. When the OK link is clicked,
 * OkEvent fires and the host calls GetNewTalker. That method runs the validators and writes the
 * edited fields back into the same TalkerInfo object.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Com.Altatro.Model.People;
using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class TalkerInfoUpdateCtrl : System.Web.UI.UserControl
	{
        /// <summary>
        /// AddParsedSubObject fills this with validators parsed as direct children, and
        /// GetNewTalker validates against it.
        /// </summary>
        private List<IValidator> m_validatorList = new List<IValidator>();
        private RegTalkerData m_talkerInfo = null;

		#region Protected members
        protected override void AddParsedSubObject(Object obj)
        {
            base.AddParsedSubObject(obj);

            if(obj is IValidator) m_validatorList.Add(obj as IValidator);
        }
		private void Page_Init(System.Object sender, System.EventArgs e)
		{
			//注册控件事件处理程序
    	    m_aspOk_Link.Click += new System.EventHandler(this.Ok_Link_Click);
		}
		private void Page_Load(System.Object sender, System.EventArgs e)
		{
		}
		#endregion

        #region 自定义成员
        public RegTalkerData TalkerInfo
        {
            get { return m_talkerInfo; }
            set { m_talkerInfo = value; }
        }

        //自定义事件
        static private readonly object g_okEventKey = "__Com.Altatro.ForumStart.PageCtrls.Utils.TalkerInfoUpdateCtrl.OkEvent";
		public event EventHandler OkEvent
		{
			add    { Events.AddHandler(g_okEventKey, value); }
			remove { Events.RemoveHandler(g_okEventKey, value); }
		}
		protected virtual void OnOk(System.EventArgs e)
		{
			EventHandler okEvent = Events[g_okEventKey] as EventHandler;
			if(okEvent != null)
				okEvent(this, e);
		}
        //控件事件处理程序:缺省
        void Ok_Link_Click(Object sender, EventArgs e)
        {
            OnOk(e);
        }

        public override void DataBind()
        {
            // Base binding runs first; with no TalkerInfo set, the inputs keep whatever they
            // already hold.
            base.DataBind();
            //装载控件数据完成
            if(TalkerInfo == null) return;
            // The month, day and gender lists need items whose values are plain numbers, such as
            // "3" for March, to match these strings.
            m_aspBirthMonth_Sel.SelectedValue = Convert.ToString(TalkerInfo.BirthDate.Month);
            m_aspBirthDay_Sel.SelectedValue = Convert.ToString(TalkerInfo.BirthDate.Day);
            m_aspBirthPlace_Text.Text = TalkerInfo.BirthPlace;
            m_aspGender_Sel.SelectedValue = Convert.ToString(TalkerInfo.Gender);
            m_aspSignatureText_Text.Text = TalkerInfo.SignatureText;
            m_aspQQ_Text.Text = TalkerInfo.QQ;
            m_aspMSN_Text.Text = TalkerInfo.MSN;
            m_aspPersonalWeb_Text.Text = TalkerInfo.PersonalWeb;
            m_aspPersonalIntro_Text.Text = TalkerInfo.PersonalIntro;
        }

        /// <summary>
        /// Stores the base state and TalkerInfo side by side. RegTalkerData must be serializable
        /// for view state, and LoadViewState reads the two slots back in the same order.
        /// </summary>
        protected override object SaveViewState()
        {
            object[] statObjs = new object[2];
            statObjs[0] = base.SaveViewState();
            statObjs[1] = TalkerInfo;//可序列化的属性
            return statObjs;
        }
        protected override void LoadViewState(object savedState)
        {
            if(savedState == null) return;
            object[] statObjs = savedState as object[];
            // The length checks let a shorter array load as much as it holds.
            if(statObjs.Length > 0) base.LoadViewState(statObjs[0]);
            if(statObjs.Length > 1) TalkerInfo = (RegTalkerData)statObjs[1];
        }

        public RegTalkerData GetNewTalker()
        {
            bool formValid = true;
            foreach(IValidator it in m_validatorList)
            {
                it.Validate();
                formValid &= it.IsValid;///在页面回传时有用
            }
            if(!formValid) return null;

            //1、获取当前talker对象
            RegTalkerData retVal = TalkerInfo;

            //2、获取编辑信息
            int birthMonth = Convert.ToInt32(m_aspBirthMonth_Sel.SelectedValue);
            int birthDay = Convert.ToInt32(m_aspBirthDay_Sel.SelectedValue);
            // Year 1900 only provides a valid DateTime. It is not a leap year, so February 29 or
            // 30 becomes February 28, and April 31 becomes April 30.
            int maxDay = DateTime.DaysInMonth(1900, birthMonth);
            if(birthDay > maxDay) birthDay = maxDay;
            TalkerInfo.BirthDate = new DateTime(1900, birthMonth, birthDay);
            TalkerInfo.BirthPlace = m_aspBirthPlace_Text.Text;
            TalkerInfo.Gender = Convert.ToInt32(m_aspGender_Sel.SelectedValue);
            TalkerInfo.SignatureText = m_aspSignatureText_Text.Text;
            TalkerInfo.QQ = m_aspQQ_Text.Text;
            TalkerInfo.MSN = m_aspMSN_Text.Text;
            TalkerInfo.PersonalWeb = m_aspPersonalWeb_Text.Text;
            TalkerInfo.PersonalIntro = m_aspPersonalIntro_Text.Text;

            return retVal;
        }

        #endregion
	}
}
