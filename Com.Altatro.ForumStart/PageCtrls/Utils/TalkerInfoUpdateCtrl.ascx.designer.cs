namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class TalkerInfoUpdateCtrl
    {
        protected global::System.Web.UI.WebControls.TextBox m_aspSignatureText_Text;
        protected global::System.Web.UI.WebControls.TextBox m_aspPersonalIntro_Text;
        protected global::System.Web.UI.WebControls.DropDownList m_aspGender_Sel;
        protected global::System.Web.UI.WebControls.DropDownList m_aspBirthMonth_Sel;
        protected global::System.Web.UI.WebControls.DropDownList m_aspBirthDay_Sel;
        protected global::System.Web.UI.WebControls.TextBox m_aspBirthPlace_Text;
        protected global::System.Web.UI.WebControls.TextBox m_aspQQ_Text;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator m_aspQQ_Validator0;
        protected global::System.Web.UI.WebControls.TextBox m_aspMSN_Text;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator m_aspMSN_Validator0;
        protected global::System.Web.UI.WebControls.TextBox m_aspPersonalWeb_Text;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator m_aspPersonalWeb_Validator0;
        protected global::System.Web.UI.WebControls.LinkButton m_aspOk_Link;
    }
}
