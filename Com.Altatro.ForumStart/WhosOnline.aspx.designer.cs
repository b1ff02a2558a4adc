namespace Com.Altatro.ForumStart
{
    public partial class WhosOnline
    {
        protected System.Web.UI.WebControls.HyperLink m_aspCancel_Link;
        protected System.Web.UI.WebControls.Image m_aspCancel_Img;
        protected System.Web.UI.WebControls.DataList m_aspOnlineUserList_datalist;
    }
}
