/*
 * Login form control: it collects its validators while parsed, checks the typed verification code
 * against the session value ignoring case, and builds a login command with the password run
 * through MD5EncryptService.Encrypt. Link clicks go to LoginEvent handlers, so the page calls
 * GetLoginCmd and RememberMe. Render appends a script passing the code image and refresh link IDs
 * to a client object.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Com.Altatro.Model.People;
using Com.Altatro.Model.Msg;
using Com.Altatro.ForumStart.CodeLand;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class LoginCtrl : UserControl
	{
		#region Protected members
        /// <summary>
        /// Each parsed child that is a validator is kept so GetLoginCmd can run them all.
        /// </summary>
        protected override void AddParsedSubObject(Object obj)
        {
            base.AddParsedSubObject(obj);

            if (obj is IValidator)
                m_validatorList.Add(obj as IValidator);
        }

		private void Page_Init(System.Object sender, System.EventArgs e)
		{
			//注册控件事件处理程序
			m_aspLogin_Link.Click += new EventHandler(Login_Link_Click);

			//动态安装事件处理程序:自定义验证
			m_aspVCode_Validator1.ServerValidate += new ServerValidateEventHandler(VCode_ServerValidate);
		}

		private void Page_Load(System.Object sender, System.EventArgs e)
		{
			// Page.Items belongs to one request; an entry keyed by this type marks a loaded
			// instance, so a second LoginCtrl on the page throws.
			if(Page.Items[this.GetType()] != null)
				throw new Exception("控件在同一页面中重复出现");
			Page.Items[this.GetType()] = true;
		}
		#endregion

		#region Events
		static private readonly object g_loginEventKey = new object();
		public event EventHandler LoginEvent
		{
			add    { Events.AddHandler(g_loginEventKey, value); }
			remove { Events.RemoveHandler(g_loginEventKey, value); }
		}
		#endregion

		#region Public members
		public String ResDir
		{
			get { return m_resDir; }
			set { m_resDir = value; }
		}

        public void ShowMessage(string msg)
        {
            m_aspMsg_Lab.Text = msg;
        }

        public RegTalkerLoginCmd GetLoginCmd()
        {
            bool formValid = true;
            // The loop never stops early, so every validator runs; any failure makes the method
            // return null.
            foreach(IValidator it in m_validatorList)
            {
                it.Validate();
                formValid &= it.IsValid;//使用WebForm方式，PostBack后各Validator自动验证
            }
            if(!formValid) return null;

            // Unlike a failed validator, which gives null, an empty name or password or a wrong
            // code throws here.
            if(String.IsNullOrEmpty(m_aspTalkerName_Text.Text))
                throw new Exception("用户 Mail 为空");
            if(string.IsNullOrEmpty(m_aspTalkerPass_Text.Text))
                throw new Exception("用户密码为空");
            if(!VCodeIsRight())
                throw new Exception("验证码不正确");

            RegTalkerLoginCmd talkerLoginCmd = new RegTalkerLoginCmd();
            talkerLoginCmd.TalkerName = m_aspTalkerName_Text.Text;
            talkerLoginCmd.TalkerPass = m_aspTalkerPass_Text.Text;
            // The plain text is replaced by its encrypted form, the form Facade.Register stores
            // and LoginValidate compares against.
            talkerLoginCmd.TalkerPass =
                Com.Altatro.SecurityUtil.MD5EncryptService.Encrypt(talkerLoginCmd.TalkerPass);
            talkerLoginCmd.ClientIP = Visitor.Current.ClientIP;
            talkerLoginCmd.LoginTime = DateTime.Now;
            return talkerLoginCmd;
        }

        public bool RememberMe
        {
            get { return m_aspRememberMe_Check.Checked; }
        }
		#endregion

		#region Private members
		private String m_resDir = null;
		//控件控制
		private bool VCodeIsRight()
		{
			//备注:验证码总是小写模式
			String currCode = m_aspVCode_Text.Text;
			String sessionCode = Convert.ToString(this.Session["__VCode"]);
			// Both sides are lowercased, so a typed 'AbC' matches a stored 'abc'.
			currCode = currCode.ToLower();
			sessionCode = sessionCode.ToLower();
			return currCode == sessionCode;
		}
		//控件事件处理程序:缺省
        private static void VCode_ServerValidate(Object source, ServerValidateEventArgs args)
		{
			//转换
			WebControl webCtrl = (WebControl)source;
			// The cast requires the validator to sit directly inside the LoginCtrl; any other
			// parent throws InvalidCastException.
			LoginCtrl login = (LoginCtrl)webCtrl.Parent;
			//逻辑处理
			args.IsValid = login.VCodeIsRight();
		}
		//控件事件处理程序:缺省
        private static void Login_Link_Click(Object sender, EventArgs args)
		{
			//转换
			WebControl webCtrl = (WebControl)sender;
			//得到用户控件对象
			LoginCtrl login = (LoginCtrl)webCtrl.Parent;
			//传递本次事件到页面
			EventHandler redirectEvent = login.Events[g_loginEventKey] as EventHandler;
			// Without a LoginEvent subscriber the click does nothing; subscribers get the control
			// itself as sender.
			if(redirectEvent != null)
				redirectEvent(login, args);
		}
		private static readonly String g_jsID = "__Com.Altatro.ForumStart.PageCtrls.Utils.LoginCtrl.Js";
		private static readonly String g_js = "{0}/JS/LoginCtrl.js";

        private List<IValidator> m_validatorList = new List<IValidator>();
		protected override void OnPreRender(EventArgs e)
		{
			//用户控件装载Js
            String resDir = string.IsNullOrEmpty(this.ResDir) ? "" : this.ResDir;
            // Trailing slashes, backslashes and spaces are cut, so a ResDir of 'res/' gives
            // 'res/JS/LoginCtrl.js'.
            resDir = resDir.TrimEnd("\\/ ".ToCharArray());
            if(!Page.ClientScript.IsClientScriptIncludeRegistered(g_jsID))
            {
                Page.ClientScript.RegisterClientScriptInclude(
                    typeof(int), g_jsID,
                    String.Format(g_js, resDir));
            }

			base.OnPreRender(e);
		}
		protected override void Render(HtmlTextWriter writer)
		{
			if(writer == null) return;
			base.Render(writer);

			//注册js命令
			writer.WriteLine("<script type='text/javascript'>");
			// The script follows the control's markup, so the elements it names exist when it
			// runs; it sets the global g_loginCtrl_curr.
			writer.WriteLine("g_loginCtrl_curr = new CLoginCtrl();");
			writer.WriteLine("g_loginCtrl_curr.{0} = '{1}';", "m_tagVCodeImgID"   , m_aspVCode_Img.ClientID);
			writer.WriteLine("g_loginCtrl_curr.{0} = '{1}';", "m_tagNextVCodeCmdID", m_aspNextVCode_Link.ClientID);
			writer.WriteLine("g_loginCtrl_curr.init();");
			writer.WriteLine("</script>");
		}
		#endregion
	}
}
