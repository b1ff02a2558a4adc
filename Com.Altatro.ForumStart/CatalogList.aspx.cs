/*
 * Lists catalogs by sending one query for page 1, with a page size of 2048 and a find depth of 2,
 * to the catalog service. The returned rows are bound to the root catalog repeater, so at most
 * 2048 rows are shown on one page with no pager.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart
{
    public partial class CatalogList : System.Web.UI.Page
    {
        #region WebControl Members

        protected Repeater m_aspRootCatalogList_repeater;

        #endregion


        private void Page_Load(object sender, EventArgs e)
        {
            int totalCount = 0;

            CatalogWhereCondition whereCondition = new CatalogWhereCondition();
            whereCondition.PageIndex = 1;
            whereCondition.PageSize = 2048;
            whereCondition.FindDepth = 2;

            IList<CatalogRoww> rootCatalogList
            = ServiceHttpdFactory.CreateCatalogService().GetCatalogList(whereCondition, out totalCount);

            m_aspRootCatalogList_repeater.DataSource = rootCatalogList;
            m_aspRootCatalogList_repeater.DataBind();
        }
    }
}
