namespace Com.Altatro.ForumStart.PageCtrls.MsgView
{
    public partial class LWordViewCtrl
    {
        protected System.Web.UI.WebControls.Panel m_pnlContainer;
        protected System.Web.UI.WebControls.Label m_aspPostTime_Lab;
        protected System.Web.UI.WebControls.Label m_aspPostTalker_Lab;
        protected System.Web.UI.WebControls.Label m_aspLWordID_Lab;
        protected System.Web.UI.WebControls.Label m_aspTextContent_Lab;
    }
}
