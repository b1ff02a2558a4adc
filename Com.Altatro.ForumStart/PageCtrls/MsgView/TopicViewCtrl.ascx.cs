/*
 * Shows a topic with its author panel and attachments, filled from CurrentTopic when DataBind is
 * called. Text fields are HTML-encoded, and the avatar URL and join date use Formatter attributes
 * from markup. The author block is filled only when PostTalker is set, and the attachment repeater
 * binds only when UpfileList exists. Render writes nothing while CurrentTopic is null, so an unset
 * control leaves no markup.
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
    public partial class TopicViewCtrl 
        : System.Web.UI.UserControl
    {
        protected void Page_Load( object sender , EventArgs e )
        {
        }

        public TopicView CurrentTopic
        {
            get { return m_currentTopic; }
            set { m_currentTopic = value; }
        }

        public override void DataBind()
        {
            base.DataBind();

            if( CurrentTopic == null ) return;

            m_labID.Text = String.Format( "ID = {0}" , CurrentTopic.ID );
            m_labTitle.Text = Server.HtmlEncode( CurrentTopic.Title );
            m_labTextContent.Text = Server.HtmlEncode( CurrentTopic.TextContent );
            if( CurrentTopic.PostTalker != null )
            {
                m_imgUserHead.ImageUrl 
                    = String.Format( m_imgUserHead.Attributes["Formatter"] , CurrentTopic.PostTalker.ID );
                m_labPostTalker.Text = Server.HtmlEncode( CurrentTopic.PostTalker.TalkerName );
                m_labPubCount.Text = String.Format( "发贴 {0}" , CurrentTopic.PostTalker.PubCount );
                m_labJoinedTime.Text = CurrentTopic.PostTalker.RegTime.ToString( m_labJoinedTime.Attributes["Formatter"] );
                m_labSignatureText.Text = Server.HtmlEncode( CurrentTopic.PostTalker.SignatureText );
            }

            if( CurrentTopic.UpfileList != null )
            {
                m_aspUpfileList_Rep.DataSource = CurrentTopic.UpfileList;
                // Bound explicitly because base.DataBind ran before the data source was assigned.
                m_aspUpfileList_Rep.DataBind();
            }
        }

        protected override void Render( HtmlTextWriter writer )
        {
            // Skipping base.Render stops every child control from emitting output as well.
            if( CurrentTopic == null ) return;
            base.Render( writer );
        }

        private TopicView m_currentTopic = null;
    }
}
