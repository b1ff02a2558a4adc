/*
 * Page that hosts a form and a WebTextPane text control; its load handler is empty, so the page
 * renders only what its markup declares.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Com.Altatro.ForumStart {
	/// <summary>
	/// 测试页面
	/// </summary>
    public class TestPage : System.Web.UI.Page {

        protected HtmlForm form1;
        protected Com.Altatro.Web.UI.WTP.WebTextPane m_myTextContentCtrl;

        protected void Page_Load(object sender, EventArgs e) {
		}
    }
}
