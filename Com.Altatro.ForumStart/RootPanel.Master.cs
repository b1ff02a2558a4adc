/*
 * Master page that declares a head placeholder, page header control, header placeholder, main
 * placeholder and page footer control, and contains no logic.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Com.Altatro.ForumStart {
	/// <summary>
	/// 根控制面板
	/// </summary>
    public class RootPanel
        : System.Web.UI.MasterPage {

        protected ContentPlaceHolder m_aspHeadPlace;
        protected PageCtrls.PageHeaderCtrl m_myPageHeaderCtrl;
        protected ContentPlaceHolder m_aspPageHeaderPlace;
        protected ContentPlaceHolder m_aspMainPlace;
        protected PageCtrls.PageFooterCtrl m_myPageFooterCtrl;
    }
}
