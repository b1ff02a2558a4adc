/*
 * Shows one page of topics, 20 per page, for the catalog given by the ParentCatalogID query value,
 * with the page number taken from the pager control. It also points the new-topic link at the same
 * catalog.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.ForumStart.PageCtrls.Utils;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart
{
    public partial class TopicList : System.Web.UI.Page
    {
        #region WebCtrl Members

        protected PageIndexCtrl m_myPageIndexCtrl;

        protected HyperLink m_aspNewTopic_link;

        protected Repeater m_aspTopicList_repeater;

        #endregion

        private void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request; on postback the repeater is left to
            // restore itself.
            if (Page.IsPostBack == true)
                return;

            int parentCatalogID = -1;
            // A missing ParentCatalogID leaves -1, which is passed unchanged to the service and to
            // the new-topic link; a non-numeric value throws.
            if (Request.QueryString["ParentCatalogID"] != null)
                parentCatalogID = Convert.ToInt32(Request.QueryString["ParentCatalogID"]);

            // The pager has already read and clamped PageIndex in its own Page_Init, which runs
            // before this page's Page_Load.
            int pageIndex = m_myPageIndexCtrl.CurrPageIndex;
            int pageSize = 20;

            TopicList_DataBind(parentCatalogID, pageIndex, pageSize);

            m_aspNewTopic_link.NavigateUrl = "./TopicAppend.aspx?ParentCatalogID=" + parentCatalogID;
        }

        private void TopicList_DataBind(int parentCatalogID, int pageIndex, int pageSize)
        {
            TopicWhereCondition whereCondition = new TopicWhereCondition();
            whereCondition.ParentCatalogID = parentCatalogID;
            whereCondition.PageIndex = pageIndex;
            whereCondition.PageSize = pageSize;

            int totalCount = -1;
            IList<TopicRoww> dataList
            = ServiceHttpdFactory.CreateTopicService().GetTopicList(whereCondition, out totalCount);

            m_aspTopicList_repeater.DataSource = dataList;
            m_aspTopicList_repeater.DataBind();
        }
    }
}
