/*
 * Reply editor that collects a title, body text and one optional uploaded file and turns them into
 * a ReplyData for the hosting page. Clicking the post link raises PostEvent for the page's
 * handlers. GetNewReply runs the validators declared inside the control and returns null if any
 * fail. The parent topic ID survives postbacks through view state. PreRender registers the
 * editor's script file once per page, and Render follows the control's markup with a script block
 * that passes the client IDs of its fields to a CReplyEditCtrl object.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class ReplyEditCtrl 
        : System.Web.UI.UserControl
    {
        #region Add parsed sub-object to validator list
        /// <summary>
        /// Collects validators declared among the control's parsed children. GetNewReply checks
        /// only these, not other validators on the page.
        /// </summary>
        protected override void AddParsedSubObject( object obj )
        {
            base.AddParsedSubObject( obj );
            if( obj is IValidator ) m_validatorList.Add( (IValidator)obj );
        }
        #endregion

        protected void Page_Init( object sender , EventArgs e )
        {
            m_aspPost_link.Click += new EventHandler( Post_Link_Click );
        }

        public string ResDir { get { return m_resDir; } set { m_resDir = value; } }

        public int ParentTopicID
        {
            get 
            {
                object obj = this.ViewState["_ParentTopicID"];
                if( obj == null ) return -1;
                // Returns -1 until a value has been stored in view state.
                return Convert.ToInt32( obj );
            }
            set 
            {
                this.ViewState["_ParentTopicID"] = value;
            }
        }

        public event EventHandler PostEvent
        {
            // Handlers live in the control's EventHandlerList under a static key, so no storage is
            // used until one is attached.
            add { this.Events.AddHandler( g_postEventKey , value ); }
            remove { this.Events.RemoveHandler( g_postEventKey , value ); }
        }

        protected virtual void OnPost( EventArgs e )
        {
            EventHandler eh = this.Events[g_postEventKey] as EventHandler;
            if( eh != null ) eh( this , e );
        }

        private void Post_Link_Click( object sender , EventArgs e )
        {
            OnPost( e );
        }

        public ReplyData GetNewReply()
        {
            bool result = true;
	        // Every validator runs even after one fails, because the loop never breaks and &= does
	        // not short-circuit, so all error messages show at once.
	        foreach( IValidator iv in m_validatorList ) 
	        { 
		        iv.Validate();
		        result &= iv.IsValid;
	        }

	        if( ! result ) return null;

            ReplyData newReply = new ReplyData();
            newReply.ParentTopicID = this.ParentTopicID;
            // The icon is always set to 0 here.
            newReply.IconHeart = 0;
            newReply.Title = m_aspTitle_text.Text;
            newReply.TextContent = m_myTextContentCtrl.Text;
            // Author fields come from the session Visitor, so a guest gives TalkerID -1 and a null
            // name.
            newReply.PostTalkerID = CodeLand.Visitor.Current.TalkerID;
            newReply.PostTalker = CodeLand.Visitor.Current.TalkerName;
            newReply.PostTime = DateTime.Now;
            newReply.ClientIP = CodeLand.Visitor.Current.ClientIP;

            // At most one attachment is taken, and UpfileList stays unset when no file was chosen.
            if( m_aspUpfile0_fileup.HasFile )
            {
                IList<UpfileData> upfileList = new List<UpfileData>();
                UpfileData tempUpfile = new UpfileData();
                tempUpfile.FileName = m_aspUpfile0_fileup.PostedFile.FileName;
                tempUpfile.FileURL = null;
                tempUpfile.ContentType = m_aspUpfile0_fileup.PostedFile.ContentType;
                // The whole file is read into memory as a byte array.
                tempUpfile.Content = m_aspUpfile0_fileup.FileBytes;
                tempUpfile.SizeLen = m_aspUpfile0_fileup.PostedFile.ContentLength;
                tempUpfile.PostTalkerID = CodeLand.Visitor.Current.TalkerID;
                tempUpfile.PostTalker = CodeLand.Visitor.Current.TalkerName;
                tempUpfile.PostTime = DateTime.Now;
                tempUpfile.Description = null;
                tempUpfile.ClientIP = CodeLand.Visitor.Current.ClientIP;
                upfileList.Add( tempUpfile );

                newReply.UpfileList = upfileList;
            }

            return newReply;
        }

        protected override void OnPreRender( EventArgs e )
        {
            base.OnPreRender( e );

            if( false == String.IsNullOrEmpty(ResDir) )
            {
                string normResDir = ResDir;
                // Trailing slashes are trimmed so the format does not double them: "res/" gives
                // "res/JS/ReplyEditCtrl.js".
                normResDir = normResDir.TrimEnd( '\\' , '/' );

                // The fixed key means that with several instances on one page the include is
                // registered only once.
                if( false == this.Page.ClientScript.IsClientScriptIncludeRegistered(JS_ID) )
                    this.Page.ClientScript.RegisterClientScriptInclude( JS_ID , String.Format(JS,normResDir) );
            }
        }

        protected override void Render( HtmlTextWriter writer )
        {
            if( writer == null ) return;
            base.Render( writer );

            writer.WriteLine("<script type='text/javascript'>");
            // The script follows the control's markup, so the elements it refers to already exist.
            // Each instance reassigns the same global variable before calling init.
            writer.WriteLine("g_replyEditCtrl_curr = new CReplyEditCtrl();");
            writer.WriteLine("g_replyEditCtrl_curr.m_tagTitleID = '{0}';",m_aspTitle_text.ClientID);
            writer.WriteLine("g_replyEditCtrl_curr.m_tagUpfile0ID = '{0}';",m_aspUpfile0_fileup.ClientID);
            writer.WriteLine("g_replyEditCtrl_curr.m_tagUpfile0ResetID = '{0}';",m_aspUpfile0Reset_link.ClientID);
            writer.WriteLine("g_replyEditCtrl_curr.init();");
            writer.WriteLine("</script>");
        }


        private IList<IValidator> m_validatorList = new List<IValidator>();
        private string m_resDir = null;
        /// <summary>
        /// Static key for PostEvent in the Events list.
        /// </summary>
        static private readonly object g_postEventKey = "__Com.Altatro.ForumStart.PageCtrls.Utils.ReplyEditCtrl.PostEvent";

        static private readonly string JS_ID = "__Com.Altatro.ForumStart.PageCtrls.Utils.ReplyEditCtrl.JS";
        static private readonly string JS = "{0}/JS/ReplyEditCtrl.js";

    }
}
