namespace Com.Altatro.ForumStart.PageCtrls.MsgView
{
    public partial class TopicViewCtrl
    {
        protected System.Web.UI.WebControls.Label m_labTitle;
        protected System.Web.UI.WebControls.Label m_labID;
        protected System.Web.UI.WebControls.Image m_imgUserHead;
        protected System.Web.UI.WebControls.HyperLink m_labPostTalker;
        protected System.Web.UI.WebControls.Label m_labPubCount;
        protected System.Web.UI.WebControls.Label m_labJoinedTime;
        protected System.Web.UI.WebControls.Label m_labTextContent;
        protected System.Web.UI.WebControls.Repeater m_aspUpfileList_Rep;
        protected System.Web.UI.WebControls.Label m_labSignatureText;
    }
}
