namespace Com.Altatro.ForumStart.PageCtrls.PeopleView
{
    public partial class TalkerNameCtrl
    {
        protected System.Web.UI.WebControls.Panel m_aspGuest;
        protected System.Web.UI.WebControls.HyperLink m_aspRegNew_Link;
        protected System.Web.UI.WebControls.Image m_aspRegNew_Img;
        protected System.Web.UI.WebControls.HyperLink m_aspLogin_Link;
        protected System.Web.UI.WebControls.Image m_aspLogin_Img;
        protected System.Web.UI.WebControls.Panel m_aspRegTalker;
        protected System.Web.UI.WebControls.HyperLink m_aspTalkerName_Link;
        protected System.Web.UI.WebControls.HyperLink m_aspLogoutCmd_Link;
        protected System.Web.UI.WebControls.Image m_aspLogoutCmd_Img;
        protected System.Web.UI.WebControls.Image m_aspTalkerHead_Img;
    }
}
