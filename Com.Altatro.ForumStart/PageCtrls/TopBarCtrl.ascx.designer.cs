namespace Com.Altatro.ForumStart.PageCtrls
{
    public partial class TopBarCtrl
    {
        protected global::System.Web.UI.WebControls.HyperLink m_aspOpenDown;
        protected global::System.Web.UI.WebControls.HyperLink m_aspWhosOnline;
        protected global::System.Web.UI.WebControls.Label m_aspOnlineUserCount_Lab;
    }
}
