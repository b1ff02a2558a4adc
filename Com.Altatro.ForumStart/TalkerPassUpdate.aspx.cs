/*
 * Password change page. Guests are redirected to the login page, and the update control's OkEvent
 * passes the old and new passwords to the registered-talker service under the current talker's
 * name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.ForumStart.PageCtrls.Utils;

namespace Com.Altatro.ForumStart
{
    public partial class TalkerPassUpdate
        : System.Web.UI.Page
    {
        /// <summary>
        /// Wired during Init so the handler is attached before postback events fire.
        /// </summary>
        protected void Page_Init( object sender , EventArgs e )
        {
            m_myTalkerPassUpdateCtrl.OkEvent
                += new EventHandler( TalkerPassUpdateCtrl_OkEvent );
        }

        protected void Page_Load( object sender , EventArgs e )
        {
            if( CodeLand.Visitor.Current.IsGuest )
            {
                // Passing true ends the request, so for a guest the OkEvent handler never runs.
                Response.Redirect( "./Login.aspx" , true );
            }
        }


        static private void TalkerPassUpdateCtrl_OkEvent( object sender , EventArgs e )
        {
            TalkerPassUpdateCtrl ctrl = (TalkerPassUpdateCtrl)sender;

            string oldPass = ctrl.GetOldPass();
            string newPass = ctrl.GetNewPass();
            // An empty old or new password does nothing and sends nothing to the service.
            if( String.IsNullOrEmpty(oldPass) 
                || String.IsNullOrEmpty(newPass) )
                return;

            CodeLand.ServiceHttpd.ServiceHttpdFactory
                .CreateRegTalkerService()
                .UpdatePass( CodeLand.Visitor.Current.TalkerName , oldPass , newPass );
        }

    }
}
