/*
 * Pager control showing a window of page-number links. During Page_Init it reads PageIndex from
 * the query string and builds a navigation URL that keeps every other non-empty query parameter.
 * It then binds a repeater with up to GroupSize page links around the current page. In PreRender
 * it registers the pager script when ResDir is set, and after rendering it emits a script that
 * hands the same page values to a client-side CPageIndexCtrl. Because the repeater is built in
 * Page_Init, MaxPage and GroupSize must already hold their final values by then, e.g. from markup;
 * later changes do not rebuild the links.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class PageIndexCtrl : System.Web.UI.UserControl
    {
        #region Property Members

        public int CurrPageIndex
        {
            // Clamps into 1..MaxPage, e.g. 0 becomes 1 and 300 becomes 256 with the default
            // MaxPage, so MaxPage must be set before this value to clamp correctly.
            set
            {
                if (value <= 0)
                {
                    m_currPageIndex = 1;
                }
                else
                if (value > MaxPage)
                {
                    m_currPageIndex = MaxPage;
                }
                else
                    m_currPageIndex = value;
            }

            get { return m_currPageIndex; }
        }

        public int MaxPage
        {
            // Zero or negative becomes 1, so the page window below always has at least one slot.
            set
            {
                if (value <= 0)
                    m_maxPage = 1;
                else
                    m_maxPage = value;
            }

            get { return m_maxPage; }
        }

        public int GroupSize
        {
            // Zero or negative becomes 1, which also keeps the division in BuildControl from
            // dividing by zero.
            set
            {
                if (value <= 0)
                    m_groupSize = 1;
                else
                    m_groupSize = value;
            }

            get { return m_groupSize; }
        }

        /// <summary>
        /// Defaults used when markup sets nothing: page 1 of 256, five page links per group.
        /// </summary>
        private int m_currPageIndex = 1;
        private int m_maxPage = 256;
        private int m_groupSize = 5;

        /// <summary>
        /// Built by BuildControl and reused by Render, so it is only filled after Page_Init has
        /// run.
        /// </summary>
        private string m_navigationURL = null;

        /// <summary>
        /// 资源目录
        /// </summary>
        public string ResDir
        {
            set { m_resDir = value; }
            get { return m_resDir; }
        }
        private string m_resDir = null;

        #endregion


        #region WebCtrlMembers

        protected Panel m_panRoot;

        protected HyperLink m_lnkPrev;

        protected Repeater m_repPageIndexList;

        protected HyperLink m_lnkNext;

        #endregion


        private void Page_Init(object sender, EventArgs e)
        {
            if (Request.QueryString["PageIndex"] != null)
                CurrPageIndex = Convert.ToInt32(Request.QueryString["PageIndex"]);

            this.BuildControl();
        }


        /// <summary>
        /// Row type for the page-number repeater: the page number and the URL that opens it.
        /// </summary>
        private struct PageIndexURL
        {
            #region Property Members

            public int Index
            {
                set { m_index = value; }
                get { return m_index; }
            }

            public string URL
            {
                set { m_URL = value; }
                get { return m_URL; }
            }

            private int m_index;

            private string m_URL;

            #endregion
        }


        private void BuildControl()
        {
            // The leading "?Q=" opens the query string so every later pair can be appended with
            // "&".
            m_navigationURL = Request.Url.AbsolutePath + "?Q=";

            foreach (string qKey in Request.QueryString)
            {
                if (string.IsNullOrEmpty(qKey))
                    continue;

                // PageIndex is dropped so the placeholder added below is the only page parameter
                // in the URL.
                if (qKey == "PageIndex")
                    continue;

                if (string.IsNullOrEmpty(Request.QueryString[qKey]))
                    continue;

                // Keys and values are URL-encoded so reserved characters survive the round trip
                // through the generated link.
                m_navigationURL += string.Format("&{0}={1}", HttpUtility.UrlEncode(qKey), HttpUtility.UrlEncode(Request.QueryString[qKey]));
            }
            // __PageIndex__ is a placeholder that is replaced with a real page number for each
            // link below and is also passed unchanged to the client script.
            m_navigationURL += "&PageIndex=__PageIndex__";

            // Prev and Next get a no-op href here; their targets are left to the client script.
            m_lnkPrev.NavigateUrl = "javascript: ;";
            m_lnkNext.NavigateUrl = "javascript: ;";

            // The window never holds more slots than there are pages, e.g. GroupSize 5 with
            // MaxPage 3 gives three links.
            PageIndexURL[] dataSource = new PageIndexURL[Math.Min(GroupSize, MaxPage)];

            // Worked example with GroupSize 5 and MaxPage 12: page 7 gives groupNo 1 and links
            // 6..10, while page 12 gives groupNo 2, and since 10 + 5 > 12 the window is shifted
            // back to 8..12 so no link passes MaxPage.
            int groupNo = (CurrPageIndex - 1) / GroupSize;
            for (int i = 0; i < dataSource.Length; i++)
            {
                int index = i + 1 + groupNo * GroupSize;

                if (groupNo * GroupSize + dataSource.Length > MaxPage)
                    index = MaxPage - dataSource.Length + i + 1;

                dataSource[i].Index = index;
                dataSource[i].URL = m_navigationURL.Replace("__PageIndex__",Convert.ToString(index));
            }

            m_repPageIndexList.DataSource = dataSource;
            m_repPageIndexList.DataBind();
        }


        /// <summary>
        /// Returns the first string for the current page's entry and the second for all others,
        /// letting the markup highlight the current page.
        /// </summary>
        protected string GetBgString(int pageIndex, string currentBgString, string otherBgString)
        {
            if (pageIndex == CurrPageIndex)
                return currentBgString;
            else
                return otherBgString;
        }


        #region Register New Script Src

        private const string JS_ID
        = "__Com.Altatro.ForumStart.PageCtrls.Utils.PageIndexCtrl.JS";

        private const string JS
        = "{0}/JS/PageIndexCtrl.js";

        /// <summary>
        /// Registers the script include only when ResDir is non-empty after trimming trailing
        /// slashes, e.g. "res/" gives "res/JS/PageIndexCtrl.js"; JS_ID keeps several pagers on one
        /// page from including it twice.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            string resDir = null;

            if (string.IsNullOrEmpty(ResDir) == false)
                resDir = ResDir.TrimEnd('\\', '/');

            if (string.IsNullOrEmpty(resDir) == false)
            {
                if (this.Page.ClientScript.IsClientScriptIncludeRegistered(JS_ID) == false)
                    this.Page.ClientScript.RegisterClientScriptInclude(JS_ID, string.Format(JS, resDir));
            }
        }

        #endregion


        #region Render Method Members

        /// <summary>
        /// After the pager markup, emits a script that fills the global g_currPageIndexCtrl, so
        /// each pager instance on a page reassigns that one variable.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            writer.WriteLine("<script type='text/javascript'>");

            writer.WriteLine("g_currPageIndexCtrl = new CPageIndexCtrl('{0}', '{1}', '{2}');",
                            m_lnkPrev.ClientID, this.ID, m_lnkNext.ClientID);

            writer.WriteLine("g_currPageIndexCtrl.m_currPageIndex = {0};", CurrPageIndex);
            writer.WriteLine("g_currPageIndexCtrl.m_maxPage = {0};", MaxPage);
            writer.WriteLine("g_currPageIndexCtrl.m_groupSize = {0};", GroupSize);
            // Single quotes are escaped because the URL is written into a single-quoted JavaScript
            // string literal.
            writer.WriteLine("g_currPageIndexCtrl.m_navigationURL = '{0}';",
                            m_navigationURL.Replace("'", "\\'"));

            writer.WriteLine("g_currPageIndexCtrl.initCtrl();");

            writer.WriteLine("</script>");
        }

        #endregion
    }
}
