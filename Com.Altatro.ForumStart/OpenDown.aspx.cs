/*
 * Page class whose Page_Load has an empty body, so it adds no server-side work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Com.Altatro.ForumStart
{
    public partial class OpenDown : System.Web.UI.Page
    {
        private void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
