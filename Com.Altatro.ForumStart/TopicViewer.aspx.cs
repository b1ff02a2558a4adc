/*
 * Shows one topic and a page of its replies, 10 per page. The topic ID comes from the ID query
 * value and the page number from the pager control. The topic body is shown, and its click count
 * raised by one, only on the first page. Replies are bound for every page, and the new-reply link
 * is pointed at this topic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.ForumStart.PageCtrls.Utils;
using Com.Altatro.ForumStart.PageCtrls.MsgView;

using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart
{
    public partial class TopicViewer : System.Web.UI.Page
    {
        #region WebCtrl Members

        protected PageIndexCtrl m_myPageIndexCtrl;

        protected HyperLink m_aspNewReply_Link;

        protected TopicViewCtrl m_myTopicViewCtrl;

        protected Repeater m_aspReplyList_Rep;

        #endregion

        private void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack == true)
                return;

            // With no ID nothing is bound; a non-numeric ID makes Convert.ToInt32 throw.
            if (Request.QueryString["ID"] == null)
                return;

            int topicID = Convert.ToInt32(Request.QueryString["ID"]);
            int pageIndex = m_myPageIndexCtrl.CurrPageIndex;
            int pageSize = 10;

            TopicView_DataBind(topicID, pageIndex, pageSize);

            m_aspNewReply_Link.NavigateUrl = "./ReplyAppend.aspx?ParentTopicID=" + topicID;
        }

        private void TopicView_DataBind(int topicID, int pageIndex, int pageSize)
        {
            // Hidden first so that any early return below leaves no stale topic body on screen.
            m_myTopicViewCtrl.Visible = false;

            if (topicID <= 0)
                return;

            TopicView topicView = null;

            // Only the first page loads the topic and counts a click, so paging through replies
            // does not raise the click count again.
            if (m_myPageIndexCtrl.CurrPageIndex <= 1)
            {
                TopicServiceHttpd servHttpd = ServiceHttpdFactory.CreateTopicService();

                topicView = servHttpd.ViewTopic(topicID);

                // An unknown topic returns here, before the reply list is bound, so the page shows
                // neither body nor replies.
                if (topicView == null)
                    return;

                servHttpd.UpdateClickCount(topicID, 1);

                m_myTopicViewCtrl.CurrentTopic = topicView;
                m_myTopicViewCtrl.DataBind();

                m_myTopicViewCtrl.Visible = true;
            }


            ReplyWhereCondition whereCondition = new ReplyWhereCondition();
            whereCondition.ParentTopicID = topicID;
            whereCondition.PageIndex = pageIndex;
            whereCondition.PageSize = pageSize;

            int totalCount = -1;
            m_aspReplyList_Rep.DataSource
            = ServiceHttpdFactory.CreateReplyService().ViewReplyList(whereCondition, out totalCount);

            m_aspReplyList_Rep.DataBind();
        }
    }
}
