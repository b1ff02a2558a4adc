/*
 * Shows the recorder's online-user count in the top bar on every load, postbacks included. The
 * "N0" format makes 12345 read "12,345" under an English culture.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart.PageCtrls
{
    public partial class TopBarCtrl : System.Web.UI.UserControl
    {
        private void Page_Load(object sender, EventArgs e)
        {
            m_aspOnlineUserCount_Lab.Text = MyRecorder.GetUserCount().ToString("N0"/*附加千分位*/);
        }
    }
}
