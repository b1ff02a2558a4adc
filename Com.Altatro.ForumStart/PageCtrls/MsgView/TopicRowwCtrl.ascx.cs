/*
 * Renders one topic row in a topic list. The owner sets CurrentTopic and then calls DataBind.
 * DataBind fills the level and heart icons, the title link, the poster, the counts and the post
 * times. It also shows the hot, new and updated markers and picks between the last-reply panel and
 * the no-reply panel. Image and link URLs come from a "Formatter" attribute set on each control in
 * markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart.PageCtrls.MsgView
{
    public partial class TopicRowwCtrl : System.Web.UI.UserControl
    {
        #region Property Members

        /// <summary>
        /// Must be set before DataBind; while it is null, DataBind binds only the children and
        /// leaves every field untouched.
        /// </summary>
        public TopicRoww CurrentTopic
        {
            set { m_currentTopic = value; }
            get { return m_currentTopic; }
        }
        private TopicRoww m_currentTopic = null;

        #endregion


        protected System.Web.UI.WebControls.Image m_aspLevel_img;

        protected System.Web.UI.WebControls.Image m_aspIconHeart_img;

        protected System.Web.UI.WebControls.HyperLink m_aspTitle_link;

        protected System.Web.UI.WebControls.Image m_aspNew_img;

        protected System.Web.UI.WebControls.Image m_aspUp_img;

        protected System.Web.UI.WebControls.Image m_aspHot_img;

        protected System.Web.UI.WebControls.HyperLink m_aspPostTalker_link;

        protected System.Web.UI.WebControls.Label m_aspPostTime_label;

        protected System.Web.UI.WebControls.Label m_aspClickCount_label;

        protected System.Web.UI.WebControls.Label m_aspReplyCount_label;

        protected System.Web.UI.WebControls.Panel m_aspLastReply_panel;

        protected System.Web.UI.WebControls.HyperLink m_aspReplyPostTalker_link;

        protected System.Web.UI.WebControls.Label m_aspReplyPostTime_label;

        protected System.Web.UI.WebControls.Panel m_aspNullReply_panel;


        #region Event Process

        private void Page_Load(object sender, EventArgs e)
        {
        }


        public override void DataBind()
        {
            // Runs the base binding first, so child binding expressions are evaluated even when
            // the early return below skips the rest.
            base.DataBind();


            if (CurrentTopic == null)
                return;

            if (CurrentTopic.Level != TopicLevelEnum.Normal)
            {
                // The Formatter attribute is a format string whose {0} receives the file name
                // built from the level enum's name plus ".gif"; Normal topics show no level image.
                m_aspLevel_img.ImageUrl = string.Format(m_aspLevel_img.Attributes["Formatter"],
                                                        CurrentTopic.Level + ".gif");
                m_aspLevel_img.Visible = true;
            }
            else
            {
                m_aspLevel_img.Visible = false;
            }


            m_aspIconHeart_img.ImageUrl = string.Format(m_aspIconHeart_img.Attributes["Formatter"],
                                                        "Heart" + CurrentTopic.IconHeart + ".gif");


            m_aspTitle_link.Text = Server.HtmlEncode(CurrentTopic.Title);
            m_aspTitle_link.NavigateUrl = string.Format(m_aspTitle_link.Attributes["Formatter"], CurrentTopic.ID);

            m_aspPostTalker_link.Text = Server.HtmlEncode(CurrentTopic.PostTalker);


            // "N0" adds group separators and no decimals, e.g. 12345 becomes "12,345" under an
            // en-US culture.
            m_aspClickCount_label.Text = CurrentTopic.ClickCount.ToString("N0");

            m_aspReplyCount_label.Text = CurrentTopic.ReplyCount.ToString("N0");
            // Ten or more replies marks the topic as hot; this method only ever turns the hot, new
            // and up images on, so their hidden default must come from markup.
            if (CurrentTopic.ReplyCount >= 10)
            {
                m_aspHot_img.Visible = true;
            }


            m_aspPostTime_label.Text = CurrentTopic.PostTime.ToString(m_aspPostTime_label.Attributes["Formatter"]);
            TimeSpan span = (DateTime.Now - CurrentTopic.PostTime);
            // Days is whole days truncated, so a post 2 days 23 hours old still counts as new
            // (Days = 2) while one exactly 3 days old does not.
            if (span.Days <= 2)
            {
                m_aspNew_img.Visible = true;
            }


            // Exactly one of the two panels is visible: the no-reply panel when LastReply is null,
            // otherwise the last-reply panel with poster, time and the "up" marker.
            if (CurrentTopic.LastReply == null)
            {
                m_aspLastReply_panel.Visible = false;
                m_aspNullReply_panel.Visible = true;
            }
            else
            {
                m_aspLastReply_panel.Visible = true;
                m_aspNullReply_panel.Visible = false;

                m_aspReplyPostTalker_link.Text = Server.HtmlEncode(CurrentTopic.LastReply.PostTalker);
                m_aspReplyPostTime_label.Text = CurrentTopic.LastReply.PostTime.ToString(m_aspReplyPostTime_label.Attributes["Formatter"]);

                span = (DateTime.Now - CurrentTopic.LastReply.PostTime);
                if (span.Days <= 2)
                {
                    m_aspUp_img.Visible = true;
                }
            }
        }
        #endregion
    }
}
