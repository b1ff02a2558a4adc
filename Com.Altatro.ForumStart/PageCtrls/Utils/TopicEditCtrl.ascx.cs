/*
 * Editor control for posting a new topic. Validators parsed from its markup are collected, and
 * clicking the post link raises PostEvent through OnPost. The subscriber then calls GetNewTopic,
 * which runs every validator and builds a TopicData from the title, the rich-text content, the
 * current visitor's identity and at most one uploaded file. ParentCatalogID is kept in ViewState
 * so it survives postbacks. PreRender registers the editor script when ResDir is set, and Render
 * emits a script that passes the title and upload field IDs to the client object.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.Model.Msg;
using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class TopicEditCtrl : System.Web.UI.UserControl
    {
        #region Property Members

        /// <summary>
        /// 资源目录
        /// </summary>
        public string ResDir
        {
            set { m_resDir = value; }
            get { return m_resDir; }
        }

        /// <summary>
        /// Filled by AddParsedSubObject while the markup is parsed and run in full by GetNewTopic.
        /// </summary>
        private List<IValidator> m_validatorList = new List<IValidator>();
        private string m_resDir = null;

        public int ParentCatalogID
        {
            // Stored in ViewState, so a value set on the first request is still present on the
            // postback where GetNewTopic reads it; when unset the getter returns -1.
            set { ViewState["_ParentCatalogID"] = value; }

            get
            {
                object returnValue = ViewState["_ParentCatalogID"];

                if (returnValue == null)
                    return -1;
                else
                    return Convert.ToInt32(returnValue);
            }
        }

        #endregion

        protected override void AddParsedSubObject(object obj)
        {
            base.AddParsedSubObject(obj);

            // Only objects the parser adds directly to this control pass through here, so only
            // those validators take part in GetNewTopic.
            if (obj is IValidator)
                m_validatorList.Add((IValidator)obj);
        }


        #region WebCtrlMembers

        protected TextBox m_aspTitle_text;

        /// <summary>
        /// 我的Html文本编辑框
        /// </summary>
        protected Altatro.Web.UI.WTP.WebTextPane m_myTextContentCtrl;

        protected FileUpload m_aspUpfile0_fileup;

        protected HyperLink m_aspUpfile0Reset_link;

        protected RequiredFieldValidator m_aspTitle_validator0;

        protected LinkButton m_aspPost_link;

        protected System.Web.UI.WebControls.Image m_aspPost_img;

        #endregion


        #region Event Process

        private void Page_Init(object sender, EventArgs e)
        {
            m_aspPost_link.Click += new EventHandler(Post_Link_Click);
        }


        private void Post_Link_Click(object sender, EventArgs e)
        {
            // The post link's click is forwarded through OnPost, so a subclass overriding OnPost
            // can intercept it.
            OnPost(e);
        }

        #endregion


        #region Method Members

        public TopicData GetNewTopic()
        {
            bool bIsValid = true;
            // Uses &= instead of stopping early so every validator runs and shows its message.
            foreach (IValidator validator in m_validatorList)
            {
                validator.Validate();
                bIsValid &= validator.IsValid;
            }

            if (bIsValid == false)
                return null;

            TopicData returnValue = new TopicData();
            returnValue.ParentCatalogID = ParentCatalogID;
            // New topics always start at Normal level with IconHeart 0, so TopicRowwCtrl shows no
            // level image and "Heart0.gif" for them.
            returnValue.Level = TopicLevelEnum.Normal;
            returnValue.IconHeart = 0;
            returnValue.Title = m_aspTitle_text.Text;
            returnValue.TextContent = m_myTextContentCtrl.Text;
            // Author name, ID and client IP all come from Visitor.Current at the time of the post.
            returnValue.PostTalkerID = Visitor.Current.TalkerID;
            returnValue.PostTalker = Visitor.Current.TalkerName;
            returnValue.PostTime = DateTime.Now;
            returnValue.ClientIP = Visitor.Current.ClientIP;

            // The upload list is set only when a file was posted; otherwise UpfileList keeps
            // whatever TopicData gives it by default.
            if (m_aspUpfile0_fileup.HasFile == true)
            {
                List<UpfileData> upfileList = new List<UpfileData>();

                UpfileData upfile = new UpfileData();
                upfile.FileName = m_aspUpfile0_fileup.PostedFile.FileName;
                upfile.FileURL = null;
                upfile.ContentType = m_aspUpfile0_fileup.PostedFile.ContentType;
                // FileBytes holds the whole uploaded file in memory, and FileURL stays null
                // because the content travels as bytes.
                upfile.Content = m_aspUpfile0_fileup.FileBytes;
                upfile.SizeLen = m_aspUpfile0_fileup.PostedFile.ContentLength;
                upfile.PostTalkerID = Visitor.Current.TalkerID;
                upfile.PostTalker = Visitor.Current.TalkerName;
                upfile.PostTime = DateTime.Now;
                upfile.Description = null;
                upfile.ClientIP = Visitor.Current.ClientIP;

                upfileList.Add(upfile);
                returnValue.UpfileList = upfileList;
            }

            return returnValue;
        }

        #endregion


        #region Event Defines

        /// <summary>
        /// The key is one static instance, and EventHandlerList matches that instance by reference,
        /// not by its text.
        /// </summary>
        private static readonly object g_postEventKey
        = "__Com.Altatro.ForumStart.PageCtrls.Utils.TopicEditCtrl.PostEvent";

        public event EventHandler PostEvent
        {
            add    { Events.AddHandler(g_postEventKey, value); }
            remove { Events.RemoveHandler(g_postEventKey, value); }
        }

        protected virtual void OnPost(EventArgs e)
        {
            // With no subscriber the post click does nothing.
            EventHandler handler = (EventHandler) Events[g_postEventKey];
            if (handler != null)
                handler(this, e);
        }

        #endregion


        #region PreRender and Render

        private static readonly string JS_ID
        = "__Com.Altatro.ForumStart.PageCtrls.Utils.TopicEditCtrl.JS";

        private static readonly string JS
        = "{0}/JS/TopicEditCtrl.js";

        /// <summary>
        /// Registers the script include only when ResDir is non-empty after trimming trailing
        /// slashes, e.g. "res/" gives "res/JS/TopicEditCtrl.js"; JS_ID prevents a second include.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            string resDir = null;

            if (string.IsNullOrEmpty(ResDir) == false)
                resDir = ResDir.TrimEnd('\\', '/');

            if (string.IsNullOrEmpty(resDir) == false)
            {
                if (this.Page.ClientScript.IsClientScriptIncludeRegistered(JS_ID) == false)
                    this.Page.ClientScript.RegisterClientScriptInclude(JS_ID, string.Format(JS, resDir));
            }
        }

        /// <summary>
        /// After the editor markup, emits a script that gives the global g_topicEditCtrl_curr the
        /// client IDs of the title box, the upload field and its reset link, then calls init.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (writer == null)
                return;

            base.Render(writer);

            writer.WriteLine("<script type='text/javascript'>");

            writer.WriteLine("g_topicEditCtrl_curr = new CTopicEditCtrl();");
            writer.WriteLine("g_topicEditCtrl_curr.m_tagTitleID = '{0}';", m_aspTitle_text.ClientID);
            writer.WriteLine("g_topicEditCtrl_curr.m_tagUpfile0ID = '{0}';", m_aspUpfile0_fileup.ClientID);
            writer.WriteLine("g_topicEditCtrl_curr.m_tagUpfile0ResetID = '{0}';", m_aspUpfile0Reset_link.ClientID);
            writer.WriteLine("g_topicEditCtrl_curr.init();");

            writer.WriteLine("</script>");
        }

        #endregion
    }
}
