namespace Com.Altatro.ForumStart
{
    public partial class RootContainer
    {
        protected System.Web.UI.HtmlControls.HtmlHead m_aspHead;
        protected System.Web.UI.WebControls.ContentPlaceHolder m_aspHeadPlace;
        protected System.Web.UI.HtmlControls.HtmlForm __aspnetForm;
        protected Com.Altatro.ForumStart.PageCtrls.TopBarCtrl m_myTopBarCtrl;
        protected System.Web.UI.WebControls.ContentPlaceHolder m_aspMainPlace;
    }
}
