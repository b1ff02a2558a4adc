/*
 * Shows LWord entries a page at a time and accepts new ones. On a first request the page index
 * control's current page is fetched in pages of 20 and bound to the repeater. When the edit
 * control raises PostEvent, the new LWord is appended through the service and the browser is sent
 * back to this list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.Model;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart {
	/// <summary>
	/// 留言列表
	/// </summary>
    public class LWordList
        : System.Web.UI.Page {

        protected PageCtrls.Utils.PageIndexCtrl m_myPageIndexCtrl;
        protected HyperLink m_aspNewLWord_Link;
        protected Repeater m_aspLWordList_Rep;
        protected PageCtrls.Utils.LWordEditCtrl m_myLWordEditCtrl;

        /// <summary>
        /// The handler is wired in Init so that it is attached before the edit control raises its
        /// postback event.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e) {
            m_myLWordEditCtrl.PostEvent += new EventHandler(LWordEditCtrl_PostEvent);
        }

        protected void Page_Load(object sender, EventArgs e) {
            // Postbacks do not query the list again.
            if (this.IsPostBack) {
                return;
            }
            int pageIndex = m_myPageIndexCtrl.CurrPageIndex;
            int pageSize = 20;
            this.LWordList_DataBind(pageIndex, pageSize);
        }

        private void LWordList_DataBind(int pageIndex, int pageSize)
        {
            int dataCount = 0;

            LWordWhereCondition lwordWC = new LWordWhereCondition();
            lwordWC.PageIndex = pageIndex;
            lwordWC.PageSize = pageSize;
            m_aspLWordList_Rep.DataSource = CodeLand.ServiceHttpd.ServiceHttpdFactory.CreateLWordService().ViewLWordList(lwordWC, out dataCount);
            m_aspLWordList_Rep.DataBind();
        }

        /// <summary>
        /// When GetNewLWord returns null, nothing is stored and the page renders normally.
        /// Otherwise the redirect with true ends the response, and the browser reloads the list
        /// with a plain GET that shows the new entry.
        /// </summary>
        private static void LWordEditCtrl_PostEvent(object sender, EventArgs e) {
            PageCtrls.Utils.LWordEditCtrl lwordEditCtrl = (PageCtrls.Utils.LWordEditCtrl)sender;
            LWordData rdata = lwordEditCtrl.GetNewLWord();
            if (rdata == null) {
                return;
            }

            CodeLand.ServiceHttpd.ServiceHttpdFactory.CreateLWordService().Append(rdata);
            lwordEditCtrl.Response.Redirect("./LWordList.aspx", true);
        }
    }

}
