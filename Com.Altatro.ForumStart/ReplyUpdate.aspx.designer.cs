namespace Com.Altatro.ForumStart
{
    public partial class ReplyUpdate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
