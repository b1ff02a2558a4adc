/*
 * Answers AJAX posts by handing the whole posted form to AjaxServerCmdProc.Process, writing the
 * returned text as the entire response, then ending the response so no page markup follows.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.ForumStart.CodeLand.AjaxCmdServerProc;

namespace Com.Altatro.ForumStart
{
    public partial class AjaxCmdReceiver : System.Web.UI.Page
    {
        private void Page_Load(object sender, EventArgs e)
        {
            AjaxServerCmdProc ajaxServerCmdProc = new AjaxServerCmdProc();

            Response.Write(ajaxServerCmdProc.Process(Request.Form));
            Response.End();
        }
    }
}
