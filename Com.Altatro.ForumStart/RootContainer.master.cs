using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Com.Altatro.ForumStart
{
    public partial class RootContainer 
        : System.Web.UI.MasterPage
    {
    }
}
