/*
 * Registration form control for a new talker. Validators parsed from its markup are collected so
 * GetNewTalker can run them all before building a RegTalkerData with the password passed through
 * MD5EncryptService. The verification-code validator compares the typed code with the one
 * MyVCodeImagePage stored in the session. Clicking the register link raises RegNewEvent, and the
 * handler is expected to call GetNewTalker. Only one instance may appear per page, and rendering
 * emits a script that wires the code image and the "next code" link on the client.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.SecurityUtil;
using Com.Altatro.Model.People;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class RegNewCtrl : System.Web.UI.UserControl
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

        private List<IValidator> m_validatorList = new List<IValidator>();
        private string m_resDir = null;

        #endregion

        /// <summary>
        /// Only objects the parser adds directly to this control pass through here, so only those
        /// validators are run by GetNewTalker.
        /// </summary>
        protected override void AddParsedSubObject(object obj)
        {
            base.AddParsedSubObject(obj);

            if (obj is IValidator)
                m_validatorList.Add((IValidator)obj);
        }


        #region WebControl Members

        protected TextBox m_aspTalkerName_Text;

        protected RequiredFieldValidator m_aspTalkerName_Validator0;

        protected CustomValidator m_aspTalkerName_Validator1;

        protected TextBox m_aspTalkerPass0_Text;

        protected RequiredFieldValidator m_aspTalkerPass0_Validator0;

        protected RegularExpressionValidator m_aspTalkerPass0_Validator1;

        protected TextBox m_aspTalkerPass1_Text;

        protected RequiredFieldValidator m_aspTalkerPass1_Validator0;

        protected CompareValidator m_aspTalkerPass1_Validator1;

        protected TextBox m_aspVCode_Text;

        protected Image m_aspVCode_Img;

        protected RequiredFieldValidator m_aspVCode_Validator0;

        protected CustomValidator m_aspVCode_Validator1;

        protected HyperLink m_aspNextVCode_Link;

        protected LinkButton m_aspRegNew_Link;

        protected Image m_aspRegNew_Img;

        #endregion


        #region Event Process

        private void Page_Init(object sender, EventArgs e)
        {
            m_aspRegNew_Link.Click += new EventHandler(RegNew_Link_Click);

            // The server-side check for the typed verification code is hooked up in Init so it is
            // in place before postback validation runs.
            m_aspVCode_Validator1.ServerValidate += new ServerValidateEventHandler(VCode_ServerValidate);
        }


        private void Page_Load(object sender, EventArgs e)
        {
            // Page.Items lives for one request and is keyed by this control's type, so a second
            // instance on the same page throws during its load.
            if (this.Page.Items[this.GetType()] != null)
                throw new Exception("控件在同一页面中重复出现");

            this.Page.Items[this.GetType()] = true;
        }


        #region Event Defines

        /// <summary>
        /// A single static key object under which every instance stores its RegNewEvent handlers in
        /// the control's Events list.
        /// </summary>
        private static readonly object g_regNewEventKey = new object();

        public event EventHandler RegNewEvent
        {
            add    { Events.AddHandler(g_regNewEventKey, value); }
            remove { Events.RemoveHandler(g_regNewEventKey, value); }
        }

        #endregion


        #region Public Method Members

        /// <summary>
        /// 注册新用户
        /// </summary>
        public RegTalkerData GetNewTalker()
        {
            bool bIsValid = true;
            // Uses &= instead of stopping early so every validator runs and each one can show its
            // own message.
            foreach (IValidator validator in m_validatorList)
            {
                validator.Validate();
                bIsValid &= validator.IsValid;
            }

            // Null tells the caller that at least one field is invalid and no talker data was
            // built.
            if (bIsValid == false)
                return null;

            RegTalkerData returnValue = new RegTalkerData();

            returnValue.TalkerName = m_aspTalkerName_Text.Text;
            returnValue.TalkerPass = m_aspTalkerPass0_Text.Text;//强制密码加密

            // The plain password is replaced by the MD5EncryptService result before returning, so
            // callers only ever receive the encrypted form.
            returnValue.TalkerPass = MD5EncryptService.Encrypt(returnValue.TalkerPass);
            returnValue.RegTime = DateTime.Now;

            return returnValue;
        }

        #endregion


        #region Validator Defines

        private bool VCodeIsRight()
        {
            string vCode = m_aspVCode_Text.Text;
            string myVCode = Convert.ToString(Session["__VCode"]);

            // Lowercasing both sides makes the comparison case-insensitive, e.g. a typed "aB3d"
            // matches a stored "Ab3D".
            vCode = vCode.ToLower();
            myVCode = myVCode.ToLower();

            return (vCode == myVCode);
        }

        private void VCode_ServerValidate(object source, ServerValidateEventArgs args)
        {
            args.IsValid = VCodeIsRight();
        }

        #endregion


        private void RegNew_Link_Click(object sender, EventArgs e)
        {
            // Raises RegNewEvent with the click's arguments; with no subscriber the click does
            // nothing.
            EventHandler handler = (EventHandler)Events[g_regNewEventKey];
            if (handler != null)
                handler(this, e);
        }

        #endregion


        #region PreRender and Render

        private static readonly string g_jsID
        = "__Com.Altatro.ForumStart.PageCtrls.Utils.RegNewCtrl.JS";

        private static readonly string g_js
        = "{0}/JS/RegNewCtrl.js";


        protected override void OnPreRender(EventArgs e)
        {
            // A missing ResDir becomes "", and trailing slashes, backslashes and spaces are
            // trimmed, so an unset ResDir yields "/JS/RegNewCtrl.js".
            string resDir = (string.IsNullOrEmpty(ResDir) ? "" : ResDir);
            resDir = resDir.TrimEnd('\\', '/', ' ');

            if (this.Page.ClientScript.IsClientScriptIncludeRegistered(g_jsID) == false)
            {
                this.Page.ClientScript.RegisterClientScriptInclude(typeof(int),
                                                    g_jsID,
                                                    string.Format(g_js, resDir));
            }

            base.OnPreRender(e);
        }


        /// <summary>
        /// After the form markup, emits a script that gives the global g_regNewCtrl_curr the client
        /// IDs of the code image and the "next code" link, then calls init.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (writer == null)
                return;

            base.Render(writer);

            writer.WriteLine("<script type='text/javascript'>");

            writer.WriteLine("g_regNewCtrl_curr = new CRegNewCtrl();");

            writer.WriteLine("g_regNewCtrl_curr.m_tagVCodeImgID = '{0}';", m_aspVCode_Img.ClientID);
            writer.WriteLine("g_regNewCtrl_curr.m_tagNextVCodeCmdID = '{0}';", m_aspNextVCode_Link.ClientID);
            writer.WriteLine("g_regNewCtrl_curr.init();");

            writer.WriteLine("</script>");
        }

        #endregion
    }
}
