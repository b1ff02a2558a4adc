namespace Com.Altatro.ForumStart.PageCtrls
{
    public partial class LocationBarCtrl
    {
        protected System.Web.UI.WebControls.Image m_locationStart;
        protected System.Web.UI.WebControls.SiteMapPath m_location;
    }
}
