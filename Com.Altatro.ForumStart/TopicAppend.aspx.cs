/*
 * Page for posting a new topic. Guests are sent to the login page, and the catalog comes from the
 * query string on first load. The edit control's PostEvent then drives validation, saving through
 * the caching topic service, and a redirect to the catalog's topic list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.Model.Msg;
using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.ForumStart.PageCtrls.Utils;

namespace Com.Altatro.ForumStart
{
    public partial class TopicAppend : System.Web.UI.Page
    {
        private void Page_Init(object sender, EventArgs e)
        {
            this.m_myTopicEditCtrl.PostEvent +=
                new System.EventHandler(TopicEditCtrl_PostEvent);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            if(Visitor.Current.IsGuest) //匿名用户要求登陆
            {
                this.Response.Redirect("./Login.aspx", true);
                return;
            }
            else
            {
                if(this.Page.IsPostBack) return; // 只第一次加载才执行

                // A missing ParentCatalogID gives 0, and a non-numeric one throws.
                m_myTopicEditCtrl.ParentCatalogID = Convert.ToInt32(Request.QueryString["ParentCatalogID"]);
            }
        }

        private static void TopicEditCtrl_PostEvent(object sender, EventArgs e)
        {
            //1、取得事件源对象
            TopicEditCtrl topic = (TopicEditCtrl)sender;

            //2、构造新主题对象
            TopicData topicData = topic.GetNewTopic();
            // Null means validation failed; the page renders again without saving.
            if(topicData == null) return;

            //3、添加主题
            ServiceHttpdFactory.CreateTopicService().Append(topicData);

            //4、重定向到本主题列表
            topic.Response.Redirect("./TopicList.aspx?ParentCatalogID="+topicData.ParentCatalogID, true);
        }
    }
}
