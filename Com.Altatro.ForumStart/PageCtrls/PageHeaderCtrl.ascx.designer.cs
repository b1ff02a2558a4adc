namespace Com.Altatro.ForumStart.PageCtrls
{
    public partial class PageHeaderCtrl
    {
        protected System.Web.UI.WebControls.HyperLink m_altatroLogo;
    }
}
