// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. A multi-line text box whose Text returns on postback.
using System.Web.UI.WebControls;

namespace Com.Altatro.Web.UI.WTP
{
    public class WebTextPane : TextBox
    {
        public WebTextPane()
        {
            TextMode = TextBoxMode.MultiLine;
            Rows = 12;
            Columns = 72;
        }
    }
}
