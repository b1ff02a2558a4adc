/*
 * Renders one reply with its poster's details: title, id, avatar, name, post count, join date, the
 * encoded body and signature, and a repeater of uploaded files. The page assigns CurrentReply and
 * then calls DataBind. The avatar URL and the join-date format come from Formatter attributes on
 * those controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart.PageCtrls.MsgView {
    /// <summary>
    /// 回复视图控件
    /// </summary>
    public class ReplyViewCtrl : System.Web.UI.UserControl {

        protected Panel m_panRoot;
        protected Label m_labTitle;
        protected Label m_labID;
        protected Image m_imgUserHead;
        protected HyperLink m_labPostTalker;
        protected Label m_labPubCount;
        protected Label m_labJoinedTime;
        protected Label m_labTextContent;
        protected Repeater m_aspUpfileList_Rep;
        protected Label m_labSignatureText;

        protected void Page_Load(object sender, EventArgs e) {
		}

        #region Property and Field
        public ReplyView CurrentReply {
            get {
                return m_currentReply;
            }
            set {
                m_currentReply = value;
            }
        }
        private ReplyView m_currentReply = null;
        #endregion
        
        #region Base Method
        /// <summary>
        /// The base DataBind runs first, and only afterwards are the labels filled from the reply.
        /// </summary>
        public override void DataBind() {
            base.DataBind();
            // 1、检查状态 //
            if (this.CurrentReply == null) {
                return;
            }

            // 2、ID //
            m_labID.Text = string.Format("ID = {0}", this.CurrentReply.ID);

            // 3、标题 //
            m_labTitle.Text = Server.HtmlEncode(this.CurrentReply.Title);

            // 4、发贴人头图 //
            m_imgUserHead.ImageUrl = string.Format(m_imgUserHead.Attributes["Formatter"], this.CurrentReply.PostTalker.ID);

            // 5、发贴人 //
            m_labPostTalker.Text = Server.HtmlEncode(this.CurrentReply.PostTalker.TalkerName);

            // 6、发贴数 //
            m_labPubCount.Text = string.Format("发贴 {0}", this.CurrentReply.PostTalker.PubCount);

            // 7、加入时间 //
            m_labJoinedTime.Text = this.CurrentReply.PostTalker.RegTime.ToString(m_labJoinedTime.Attributes["Formatter"]);

            // 8、文本内容 //
            m_labTextContent.Text = Server.HtmlEncode(this.CurrentReply.TextContent);

            // 9、签名文本 //
            m_labSignatureText.Text = Server.HtmlEncode(this.CurrentReply.PostTalker.SignatureText);

            // 10、上传文件列表 //
            if (this.CurrentReply.UpfileList != null) {
                m_aspUpfileList_Rep.DataSource = this.CurrentReply.UpfileList;
                m_aspUpfileList_Rep.DataBind();
            }
		}
        #endregion

    }
}
