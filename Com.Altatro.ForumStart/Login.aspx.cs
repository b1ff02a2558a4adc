/*
 * Login page code-behind. It listens to the login control's LoginEvent and attempts a session
 * login with the control's credentials and remember-me choice. On success it sends the visitor to
 * the default page; on failure nothing happens here and the page renders again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.ForumStart.PageCtrls.Utils;
using Com.Altatro.Model.People;

namespace Com.Altatro.ForumStart
{
    public partial class Login
        : System.Web.UI.Page
    {
        /// <summary>
        /// Subscribed during Init so the handler is attached before postback events are raised.
        /// </summary>
        protected void Page_Init( object sender , EventArgs e )
        {
            m_myLoginCtrl.LoginEvent
                += new EventHandler( LoginCtrl_LoginEvent );
        }

        static private void LoginCtrl_LoginEvent( object sender , EventArgs e )
        {
            LoginCtrl ctrl = (LoginCtrl)sender;

            RegTalkerLoginCmd loginCmd = ctrl.GetLoginCmd();
            bool rememberMe = ctrl.RememberMe;
            if( Visitor.Current.Login( loginCmd , rememberMe ) )
            {
                // Passing true ends the response here, so nothing else on the page runs after a
                // successful login.
                ctrl.Response.Redirect( "./Default.aspx" , true );
            }
        }

    }
}
