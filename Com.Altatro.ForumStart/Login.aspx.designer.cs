namespace Com.Altatro.ForumStart
{
    public partial class Login
    {
        protected System.Web.UI.WebControls.HyperLink m_aspCancel_Link;
        protected System.Web.UI.WebControls.Image m_aspCancel_Img;
        protected Com.Altatro.ForumStart.PageCtrls.Utils.LoginCtrl m_myLoginCtrl;
    }
}
