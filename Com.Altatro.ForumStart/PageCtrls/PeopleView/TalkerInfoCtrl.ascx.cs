/*
 * Displays a registered talker's profile: name, last login time and IP, signature, introduction,
 * birth date and place, QQ, MSN and personal web. The page assigns TalkerInfo and then calls
 * DataBind. The update links and the root panel are not touched here and keep whatever their
 * markup sets.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.Model.People;

namespace Com.Altatro.ForumStart.PageCtrls.PeopleView {
    /// <summary>
    /// 注册客户信息控件
    /// </summary>
    public class TalkerInfoCtrl : System.Web.UI.UserControl {

        protected Panel m_aspRoot_Panel;
        protected HyperLink m_aspHeadUpdate_Link;
        protected Label m_aspTalkerName_Lab;
        protected HyperLink m_aspPassUpdate_Link;
        protected Label m_aspLastLoginTime_Lab;
        protected Label m_aspLastLoginIP_Lab;
        protected HyperLink m_aspInfoUpdate1_Link;
        protected Label m_aspSignatureText_Lab;
        protected Label m_aspPersonalIntro_Lab;
        protected Label m_aspBirthDate_Lab;
        protected Label m_aspBirthPlace_Lab;
        protected Label m_aspQQ_Lab;
        protected Label m_aspMSN_Lab;
        protected Label m_aspPersonalWeb_Lab;

        protected void Page_Load(object sender, EventArgs e) {
		}

        public Model.People.RegTalkerView TalkerInfo {
            get {
                return m_talkerInfo;
            }
            set {
                m_talkerInfo = value;
            }
        }
        private Model.People.RegTalkerView m_talkerInfo = null;

        public override void DataBind() {
            base.DataBind();
            // Without TalkerInfo, every label keeps its markup text.
            if (this.TalkerInfo == null) {
                return;
            }

            m_aspTalkerName_Lab.Text = Server.HtmlEncode(this.TalkerInfo.TalkerName);

            // The times use the plain ToString, so their text follows the value's default format
            // rather than a Formatter attribute as in the other views.
            m_aspLastLoginTime_Lab.Text = this.TalkerInfo.LastLoginTime.ToString();

            m_aspLastLoginIP_Lab.Text = this.TalkerInfo.LastLoginIP;

            // User-entered text fields are HTML-encoded, so any markup typed into them is shown
            // literally.
            m_aspSignatureText_Lab.Text = Server.HtmlEncode(this.TalkerInfo.SignatureText);

            m_aspPersonalIntro_Lab.Text = Server.HtmlEncode(this.TalkerInfo.PersonalIntro);

            m_aspBirthDate_Lab.Text = this.TalkerInfo.BirthDate.ToString();

            m_aspBirthPlace_Lab.Text = Server.HtmlEncode(this.TalkerInfo.BirthPlace);

            m_aspQQ_Lab.Text = Server.HtmlEncode(this.TalkerInfo.QQ);

            m_aspMSN_Lab.Text = Server.HtmlEncode(this.TalkerInfo.MSN);

            m_aspPersonalWeb_Lab.Text = Server.HtmlEncode(this.TalkerInfo.PersonalWeb);

		}
    }
}
