/*
 * Page for posting a reply to a topic. Guests are sent to the login page. On the first request,
 * the parent topic id from the query string goes to the reply edit control. When that control
 * raises PostEvent, the reply is appended and the browser moves to the parent topic's viewer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.Model.Msg;


namespace Com.Altatro.ForumStart {
    /// <summary>
    /// 回复添加页面
    /// </summary>
    public class ReplyAppend : System.Web.UI.Page {

        protected HyperLink m_aspCancel_Link;
        protected Image m_aspCancel_Img;
        protected PageCtrls.Utils.ReplyEditCtrl m_myReplyEditCtrl;

        protected void Page_Init(object sender, EventArgs e) {
            m_myReplyEditCtrl.PostEvent += new EventHandler(ReplyEditCtrl_PostEvent);
        }

        /// <summary>
        /// 页面载入
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            // The guest check runs on every request, postbacks included, because it comes before
            // the postback return.
            if (CodeLand.Visitor.Current.IsGuest) {
                Response.Redirect("./Login.aspx", true);
                return;
            }
            if (this.Page.IsPostBack) {
                return;
            }
            // A missing ParentTopicID converts to 0, and a non-numeric value throws
            // FormatException.
            m_myReplyEditCtrl.ParentTopicID = Convert.ToInt32(Request.QueryString["ParentTopicID"]);
        }

        #region Event Method
        /// <summary>
        /// When GetNewReply returns null, nothing is saved and the page simply renders again. The
        /// redirect with true ends the current response.
        /// </summary>
        private static void ReplyEditCtrl_PostEvent(object sender, EventArgs e) {
            PageCtrls.Utils.ReplyEditCtrl replyEditCtrl = (PageCtrls.Utils.ReplyEditCtrl)sender;
            ReplyData rdata = replyEditCtrl.GetNewReply();
            if (rdata == null) {
                return;
            }

            CodeLand.ServiceHttpd.ServiceHttpdFactory.CreateReplyService().Append(rdata);
            replyEditCtrl.Response.Redirect("./TopicViewer.aspx?ID=" + rdata.ParentTopicID, true);
        }
        #endregion

    }
}
