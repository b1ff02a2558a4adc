/*
 * Shows the logged-in talker's own profile, loaded by name from the registered-talker service and
 * bound into the profile control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;
using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart
{
    public partial class TalkerInfoViewer 
        : System.Web.UI.Page
    {
        protected void Page_Load( object sender , EventArgs e )
        {
            // Guests return before the lookup, so the profile control is never bound for them.
            if( Visitor.Current.IsGuest ) return;

            m_myTalkerInfoCtrl.TalkerInfo
                = ServiceHttpdFactory
                    .CreateRegTalkerService()
                    .ViewRegTalker( Visitor.Current.TalkerName );

            m_myTalkerInfoCtrl.DataBind();
        }

    }
}
