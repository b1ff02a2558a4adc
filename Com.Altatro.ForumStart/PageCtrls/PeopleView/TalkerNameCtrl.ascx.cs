/*
 * Header widget that shows either the guest panel or the logged-in talker's panel with the name,
 * based on Visitor.Current.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Com.Altatro.ForumStart.PageCtrls.PeopleView
{
    public partial class TalkerNameCtrl 
        : System.Web.UI.UserControl
    {
        protected void Page_Load( object sender , EventArgs e )
        {
            if( CodeLand.Visitor.Current.IsAuthenticated )
                m_aspTalkerName_Link.Text = Server.HtmlEncode( CodeLand.Visitor.Current.TalkerName );
        }

        protected override void OnPreRender( EventArgs e )
        {
            base.OnPreRender( e );

            // Set in PreRender, after postback events such as a login have run, so the visible
            // panel matches the state at the end of the request.
            m_aspGuest.Visible = CodeLand.Visitor.Current.IsGuest;
            m_aspRegTalker.Visible = CodeLand.Visitor.Current.IsAuthenticated;
        }

    }
}
