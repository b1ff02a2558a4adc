/*
 * A message-entry control. It collects its validators as the markup is parsed, pre-fills the
 * poster name for logged-in visitors, and raises PostEvent when the post link is clicked. The
 * handler then calls GetNewLWord, which validates the form and builds the message from it and from
 * the current visitor.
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
    public partial class LWordEditCtrl : UserControl
	{
		#region Protected members
        protected override void AddParsedSubObject(Object obj)
        {
            base.AddParsedSubObject(obj);

            // Only validators parsed as direct children of this control reach this override, and
            // GetNewLWord checks exactly this list.
            if(obj is IValidator) m_validatorList.Add(obj as IValidator);
        }
		private void Page_Init(System.Object sender, System.EventArgs e)
		{
			//注册控件事件处理程序
    	    m_aspPost_Link.Click += new System.EventHandler(this.Post_Link_Click);
		}

		private void Page_Load(System.Object sender, System.EventArgs e)
		{
            if(this.Page.IsPostBack) return; // 只第一次加载才执行
            if(Visitor.Current.IsAuthenticated) //自动填写当前登陆用户名
            {
                m_aspPostTalker_Text.Text = Visitor.Current.TalkerName;
                // On postbacks this branch is skipped, and the box keeps the name from its earlier
                // state.
                m_aspPostTalker_Text.ReadOnly = true;
            }
		}
		#endregion

		#region Controls EventHandles
		private void Post_Link_Click(Object sender, System.EventArgs args)
		{
            OnPost(args);
		}
		#endregion

		#region Events
		/// <summary>
		/// Key under which PostEvent handlers are stored in the control's Events list; one static
		/// object is shared by all instances.
		/// </summary>
		static private readonly object g_postEventKey = "__Com.Altatro.ForumStart.PageCtrls.Utils.LWordEditCtrl.PostEvent";
		public event EventHandler PostEvent
		{
			add    { Events.AddHandler(g_postEventKey, value); }
			remove { Events.RemoveHandler(g_postEventKey, value); }
		}
		protected virtual void OnPost(System.EventArgs e)
		{
			EventHandler postEvent = Events[g_postEventKey] as EventHandler;
			if(postEvent != null)
				postEvent(this, e);
		}
		#endregion

		#region Public members
        public LWordData GetNewLWord()
        {
            bool formValid = true;
            foreach(IValidator it in m_validatorList)
            {
                // Every validator runs even after one fails, so all of them update their state;
                // any failure makes the method return null.
                it.Validate();
                formValid &= it.IsValid;
            }
            if(!formValid) return null;

            LWordData newLWord = new LWordData();

            newLWord.TextContent = m_aspTextContent_Text.Text;
            // The poster ID comes from the visitor, while the shown poster name comes from the
            // text box.
            newLWord.PostTalkerID = Visitor.Current.TalkerID;
            newLWord.PostTalker = m_aspPostTalker_Text.Text;
            newLWord.ClientIP = Visitor.Current.ClientIP;
            newLWord.PostTime = DateTime.Now;

            return newLWord;
        }
		#endregion

        private List<IValidator> m_validatorList = new List<IValidator>();
	}
}
