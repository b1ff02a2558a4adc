/*
 * On every load, signs the current visitor out and redirects to Default.aspx; passing true ends
 * the response so nothing more runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Com.Altatro.ForumStart.CodeLand;


namespace Com.Altatro.ForumStart
{
    public class Logout : System.Web.UI.Page
    {
        private void Page_Load(object sender, EventArgs e)
        {
            Visitor.Current.Logout();
            Response.Redirect("./Default.aspx", true);
        }
    }
}
