namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class ReplyEditCtrl
    {
        protected System.Web.UI.WebControls.TextBox m_aspTitle_text;
        protected Com.Altatro.Web.UI.WTP.WebTextPane m_myTextContentCtrl;
        protected System.Web.UI.WebControls.FileUpload m_aspUpfile0_fileup;
        protected System.Web.UI.WebControls.HyperLink m_aspUpfile0Reset_link;
        protected System.Web.UI.WebControls.RequiredFieldValidator m_aspTitle_validator0;
        protected System.Web.UI.WebControls.LinkButton m_aspPost_link;
        protected System.Web.UI.WebControls.Image m_aspPost_img;
    }
}
