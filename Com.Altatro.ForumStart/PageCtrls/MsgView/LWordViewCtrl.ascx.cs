/*
 * Displays one message held in LWord, filling its labels only when DataBind is called. The ID and
 * time labels take their format strings from a Formatter attribute set in markup. The poster name
 * and message text are HTML-encoded. Newlines in the trimmed text become <br /> tags after
 * encoding, so those line breaks are the only markup that reaches the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ForumStart.PageCtrls.MsgView
{
    public partial class LWordViewCtrl 
        : System.Web.UI.UserControl
    {
        protected void Page_Load( object sender , EventArgs e )
        {
        }

        public LWordView LWord
        {
            get 
            { 
                return m_lwordView; 
            }
            set 
            { 
                m_lwordView = value; 
            }
        }

        public override void DataBind()
        {
            base.DataBind();

            // With no message set, only the base binding runs and the labels keep their markup
            // values.
            if( LWord == null ) return;

            m_aspLWordID_Lab.Text
                = String.Format( m_aspLWordID_Lab.Attributes["Formatter"] , LWord.ID );

            m_aspPostTalker_Lab.Text
                = Server.HtmlEncode( LWord.PostTalker );

            m_aspPostTime_Lab.Text
                = LWord.PostTime.ToString( m_aspPostTime_Lab.Attributes["Formatter"] );

            string tempTextContent = LWord.TextContent;
            tempTextContent = Server.HtmlEncode( tempTextContent.Trim() );
            // Encoding before inserting the <br /> tags keeps the user's own text from adding
            // tags.
            tempTextContent = tempTextContent.Replace("\n","<br />");

            m_aspTextContent_Lab.Text = tempTextContent;
        }

        private LWordView m_lwordView = null;
    }
}
