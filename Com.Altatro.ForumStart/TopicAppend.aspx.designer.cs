namespace Com.Altatro.ForumStart
{
    public partial class TopicAppend
    {
        protected global::System.Web.UI.WebControls.HyperLink m_aspCancel_Link;
        protected global::System.Web.UI.WebControls.Image m_aspCancel_Img;
        protected global::Com.Altatro.ForumStart.PageCtrls.Utils.TopicEditCtrl m_myTopicEditCtrl;
    }
}
