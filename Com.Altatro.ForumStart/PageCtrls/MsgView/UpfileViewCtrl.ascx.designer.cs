namespace Com.Altatro.ForumStart.PageCtrls.MsgView
{
    public partial class UpfileViewCtrl
    {
        protected System.Web.UI.WebControls.Image m_aspUpfile_Img;
        protected System.Web.UI.WebControls.HyperLink m_aspUpfile_Link;
    }
}
