/*
 * Page class declaring only its server form field; it adds no server-side behaviour of its own.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Com.Altatro.ForumStart.PageCtrls.PeopleView;
using Com.Altatro.ForumStart.PageCtrls.Utils;

namespace Com.Altatro.ForumStart
{
    public partial class TalkerHeadUpdate : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
