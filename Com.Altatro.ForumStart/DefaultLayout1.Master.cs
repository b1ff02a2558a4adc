/*
 * Master page that declares the head, tool and main content placeholders filled by content pages,
 * plus the talker-name and location-bar user controls shared by every page using this layout.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Com.Altatro.ForumStart.PageCtrls.PeopleView;
using Com.Altatro.ForumStart.PageCtrls;
using Com.Altatro.ForumStart.CodeLand;


namespace Com.Altatro.ForumStart
{
    public partial class DefaultLayout1 : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder m_aspHeadPlace;

        protected TalkerNameCtrl m_myTalkerNameCtrl;

        protected LocationBarCtrl m_myLocationBarCtrl;

        protected ContentPlaceHolder m_aspToolPlace;

        protected ContentPlaceHolder m_aspMainPlace;
    }
}
