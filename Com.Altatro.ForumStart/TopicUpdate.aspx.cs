/*
 * Page class declaring only its server form field, with no handlers or logic of its own; any
 * behaviour comes from its markup and controls.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.ForumStart.PageCtrls.Utils;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart
{
    public partial class TopicUpdate : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
