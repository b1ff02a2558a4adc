namespace Com.Altatro.ForumStart
{
    public partial class TalkerPassUpdate
    {
        protected System.Web.UI.WebControls.HyperLink m_aspCancel_Link;
        protected System.Web.UI.WebControls.Image m_aspCancel_Img;
        protected Com.Altatro.ForumStart.PageCtrls.Utils.TalkerPassUpdateCtrl m_myTalkerPassUpdateCtrl;
    }
}
