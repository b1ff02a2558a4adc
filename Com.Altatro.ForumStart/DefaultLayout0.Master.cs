/*
 * Top-level master page that only declares its head placeholder, talker name control and main
 * content placeholder, with no behaviour of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace Com.Altatro.ForumStart {
    /// <summary>
    /// 默认顶级布局0
    /// </summary>
    public class DefaultLayout0
        : System.Web.UI.MasterPage {

        protected ContentPlaceHolder m_aspHeadPlace;
        protected PageCtrls.PeopleView.TalkerNameCtrl m_myTalkerNameCtrl;
        protected ContentPlaceHolder m_aspMainPlace;
    }
}
