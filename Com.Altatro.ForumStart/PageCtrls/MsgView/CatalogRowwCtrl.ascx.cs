/*
 * Renders one forum catalog row: its linked name, description, topic and reply counts, and either
 * a summary of its latest topic or a panel for an empty catalog. The owning code sets
 * CurrentCatalog and then calls DataBind. Each URL, and the post time format, comes from a
 * Formatter attribute in the control's markup, applied through string.Format or DateTime.ToString.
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
    /// 目录记录控件
    /// </summary>
    public class CatalogRowwCtrl : System.Web.UI.UserControl {

        protected Image m_aspCatalog_img0;
        protected Image m_aspCatalog_img1;
        protected HyperLink m_aspName_link;
        protected Label m_aspDesc_label;
        protected Label m_aspTopicCount_label;
        protected Label m_aspReplyCount_label;
        protected Panel m_aspLastTopic_panel;
        protected Image m_aspIconHeart_img;
        protected HyperLink m_aspTitle_link;
        protected Label m_aspPostTalker_label;
        protected Label m_aspPostTime_label;
        protected Panel m_aspNullTopic_panel;

        protected void Page_Load(object sender, EventArgs e) {
        }

        public CatalogRoww CurrentCatalog {
            get {
                return m_currentCatalog;
            }
            set {
                m_currentCatalog = value;
            }
        }
        private CatalogRoww m_currentCatalog = null;

        /// <summary>
        /// When CurrentCatalog is null, every child control keeps its markup defaults.
        /// </summary>
        public override void DataBind() {
            base.DataBind();
            // 1、检查状态 //
            if (this.CurrentCatalog == null) {
                return;
            }

            // 2、目录名 //
            m_aspName_link.Text = Server.HtmlEncode(this.CurrentCatalog.Name);
            // If the Formatter attribute were X?ID={0}, catalog ID 7 would give X?ID=7.
            m_aspName_link.NavigateUrl = string.Format(m_aspName_link.Attributes["Formatter"], this.CurrentCatalog.ID);

            // 3、简短描述 //
            m_aspDesc_label.Text = this.CurrentCatalog.Description;

            // 4、主题数 //
            m_aspTopicCount_label.Text = this.CurrentCatalog.TopicCount.ToString("N0");

            // 5、回复数 //
            m_aspReplyCount_label.Text = this.CurrentCatalog.ReplyCount.ToString("N0");

            // 6、最新主题 //
            if (this.CurrentCatalog.LastTopic == null) {
                // An empty catalog shows the placeholder panel and image 0.
                m_aspLastTopic_panel.Visible = false;
                m_aspNullTopic_panel.Visible = true;
                m_aspCatalog_img0.Visible = true;
                m_aspCatalog_img1.Visible = false;
            }
            else {
                m_aspLastTopic_panel.Visible = true;
                m_aspNullTopic_panel.Visible = false;
                // ts.Days counts whole days only. A topic posted 2 days 23 hours ago has Days 2
                // and gets image 1, while 3 or more days gets image 0. A post time in the future
                // gives a negative count, which also gets image 1.
                TimeSpan ts = DateTime.Now - this.CurrentCatalog.LastTopic.PostTime;
                if (ts.Days <= 2) {
                    m_aspCatalog_img0.Visible = false;
                    m_aspCatalog_img1.Visible = true;
                }
                else {
                    m_aspCatalog_img0.Visible = true;
                    m_aspCatalog_img1.Visible = false;
                }
                // IconHeart 3, for example, gives the file name Heart3.gif, which is placed into
                // the image's Formatter.
                m_aspIconHeart_img.ImageUrl = string.Format(
                    m_aspIconHeart_img.Attributes["Formatter"],
                    "Heart" + this.CurrentCatalog.LastTopic.IconHeart + ".gif"
                    );
                // The title is cut to 32 before encoding, so the cut can never split an HTML
                // entity.
                m_aspTitle_link.Text = Server.HtmlEncode(CodeLand.StringTool.Truncation(this.CurrentCatalog.LastTopic.Title, 32));
                m_aspTitle_link.NavigateUrl = string.Format(m_aspTitle_link.Attributes["Formatter"], this.CurrentCatalog.LastTopic.ID);
                m_aspPostTalker_label.Text = Server.HtmlEncode(this.CurrentCatalog.LastTopic.PostTalker);
                m_aspPostTime_label.Text = this.CurrentCatalog.LastTopic.PostTime.ToString(m_aspPostTime_label.Attributes["Formatter"]);
            }

        }

    }
}
