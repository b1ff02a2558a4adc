/*
 * Serves the RSS feed: marks the response as UTF-8 XML before anything is written, then lets MyRss
 * write the content straight into the response output stream.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart
{
    public class RssPage : System.Web.UI.Page
    {
        private void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/xml";
            Response.ContentEncoding = System.Text.Encoding.UTF8;
            MyRss.BuildRssContent(Response.OutputStream);
        }
    }
}
