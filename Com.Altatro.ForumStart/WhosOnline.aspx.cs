/*
 * Lists online users by binding the data list to MyRecorder.GetUserList(0,100) on every load,
 * postbacks included.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.Model.People;
using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart
{
    public partial class WhosOnline 
        : System.Web.UI.Page
    {
        protected void Page_Load( object sender , EventArgs e )
        {
            m_aspOnlineUserList_datalist.DataSource = MyRecorder.GetUserList(0,100);
            m_aspOnlineUserList_datalist.DataBind();
        }

    }
}
