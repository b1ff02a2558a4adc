namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class LoginCtrl
    {
        protected global::System.Web.UI.WebControls.TextBox m_aspTalkerName_Text;
        protected global::System.Web.UI.WebControls.HyperLink m_aspRegNew_Link;
        protected global::System.Web.UI.WebControls.Image m_aspRegNew_Img;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator m_aspTalkerName_Validator0;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator m_aspTalkerName_Validator1;
        protected global::System.Web.UI.WebControls.TextBox m_aspTalkerPass_Text;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator m_aspTalkerPass_Validator0;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator m_aspTalkerPass_Validator1;
        protected global::System.Web.UI.WebControls.CheckBox m_aspRememberMe_Check;
        protected global::System.Web.UI.WebControls.Label m_aspRememberMe_Lab;
        protected global::System.Web.UI.WebControls.TextBox m_aspVCode_Text;
        protected global::System.Web.UI.WebControls.Image m_aspVCode_Img;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator m_aspVCode_Validator0;
        protected global::System.Web.UI.WebControls.CustomValidator m_aspVCode_Validator1;
        protected global::System.Web.UI.WebControls.HyperLink m_aspNextVCode_Link;
        protected global::System.Web.UI.WebControls.Label m_aspMsg_Lab;
        protected global::System.Web.UI.WebControls.LinkButton m_aspLogin_Link;
        protected global::System.Web.UI.WebControls.Image m_aspLogin_Img;
    }
}
