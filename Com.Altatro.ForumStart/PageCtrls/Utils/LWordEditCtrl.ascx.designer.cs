namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class LWordEditCtrl
    {
        protected global::System.Web.UI.WebControls.Panel m_aspRoot_Panel;
        protected global::System.Web.UI.WebControls.TextBox m_aspPostTalker_Text;
        protected global::System.Web.UI.WebControls.TextBox m_aspTextContent_Text;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator m_aspTitle_Validator0;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator m_aspTextContent_Validator1;
        protected global::System.Web.UI.WebControls.LinkButton m_aspPost_Link;
        protected global::System.Web.UI.WebControls.Image m_aspPost_Img;
    }
}
