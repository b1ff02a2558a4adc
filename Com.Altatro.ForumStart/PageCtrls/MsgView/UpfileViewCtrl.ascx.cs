/*
 * Renders one attachment as either an inline image or a download link. Both point to
 * VirtualDown.aspx with the file's ID, name and content type in the query string. Nothing is set
 * up until DataBind is called with CurrentUpfile assigned.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart.PageCtrls.MsgView
{
    public partial class UpfileViewCtrl 
        : System.Web.UI.UserControl
    {
        protected void Page_Load( object sender , EventArgs e )
        {
        }

        public UpfileView CurrentUpfile
        {
            get { return m_currentUpfile; }
            set { m_currentUpfile = value; }
        }

        public override void DataBind()
        {
            base.DataBind();

            if( CurrentUpfile == null ) return;

            string url = "";
            url += "./VirtualDown.aspx";
            // The ID is padded to eight digits, so ID 42 becomes 00000042.
            url += "?UpfileID=" + CurrentUpfile.ID.ToString("00000000");
            // The file name is URL-encoded so spaces or ampersands in it cannot break the query
            // string.
            url += "&FileName=" + Server.UrlEncode(CurrentUpfile.FileName);
            url += "&ContentType=" + CurrentUpfile.ContentType;

            // Content types that begin with "image/" are shown inline and all others as a link.
            // Exactly one of the two controls is left visible.
            if( CurrentUpfile.ContentType.StartsWith("image/") )
            {
                m_aspUpfile_Img.Visible = true;
                m_aspUpfile_Img.ImageUrl = url;
                m_aspUpfile_Link.Visible = false;
            }
            else
            {
                m_aspUpfile_Img.Visible = false;
                m_aspUpfile_Link.Visible = true;
                m_aspUpfile_Link.NavigateUrl = url;
            }
        }

        private UpfileView m_currentUpfile = null;
    }
}
