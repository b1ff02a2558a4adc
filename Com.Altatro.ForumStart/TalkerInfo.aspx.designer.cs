namespace Com.Altatro.ForumStart
{
    public partial class TalkerInfoViewer
    {
        protected System.Web.UI.WebControls.HyperLink m_aspCancel_Link;
        protected System.Web.UI.WebControls.Image m_aspCancel_Img;
        protected Com.Altatro.ForumStart.PageCtrls.PeopleView.TalkerInfoCtrl m_myTalkerInfoCtrl;
    }
}
