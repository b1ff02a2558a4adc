/*
 * Shows one online user's name and last activity time; the page sets CurrentOnlineUser and then
 * calls DataBind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.Model.People;
using Com.Altatro.Web.OnlineUserStat;

namespace Com.Altatro.ForumStart.PageCtrls.PeopleView {
    /// <summary>
    /// 在线用户视图控件
    /// </summary>
    public class OnlineUserViewCtrl : System.Web.UI.UserControl {

        protected Label m_aspUserName_label;
        protected Label m_aspLastActiveTime_label;

        protected void Page_Load(object sender, EventArgs e) {
        }

        public OnlineUser CurrentOnlineUser {
            get {
                return m_currentOnlineUser;
            }
            set {
                m_currentOnlineUser = value;
            }
        }
        private OnlineUser m_currentOnlineUser = null;

        public override void DataBind() {
            base.DataBind();
            if (this.CurrentOnlineUser == null) {
                return;
            }

            string sUserName = this.CurrentOnlineUser.UserName;

            // A null or empty user name marks a visitor who has not logged in and is shown as the
            // guest label 来宾. Any other name is HTML-encoded.
            if (string.IsNullOrEmpty(sUserName)) {
                m_aspUserName_label.Text = "来宾";
            }
            else {
                m_aspUserName_label.Text = Server.HtmlEncode(sUserName);
            }

            // A missing Formatter attribute passes null to DateTime.ToString, which falls back to
            // the culture's general format.
            m_aspLastActiveTime_label.Text = this.CurrentOnlineUser.ActiveTime.ToString(m_aspLastActiveTime_label.Attributes["Formatter"]);
		}
    }
}
