/*
 * Registration page. It subscribes to the RegNewCtrl's RegNewEvent during Init. When the event
 * fires, it stores the validated talker through the registration service, logs that talker in, and
 * redirects to the default page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Com.Altatro.ForumStart.PageCtrls.Utils;
using Com.Altatro.Model.People;
using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;

namespace Com.Altatro.ForumStart
{
    public partial class RegNew : System.Web.UI.Page
    {
        #region WebControl Members

        /// <summary>
        /// 返回
        /// </summary>
        protected HyperLink m_aspCancel_Link;

        protected Image m_aspCancel_Img;

        /// <summary>
        /// 我的注册控件
        /// </summary>
        protected RegNewCtrl m_myRegNewCtrl;

        #endregion


        private void Page_Init(object sender, EventArgs e)
        {
            m_myRegNewCtrl.RegNewEvent += new EventHandler(RegNewCtrl_RegNewEvent);
        }


        private static void RegNewCtrl_RegNewEvent(object sender, EventArgs e)
        {
            RegNewCtrl myRegNewCtrl = (RegNewCtrl)sender;

            RegTalkerData newTalker = myRegNewCtrl.GetNewTalker();
            // Null means a validator failed, so the page simply re-renders with the validation
            // messages.
            if (newTalker == null)
                return;

            ServiceHttpdFactory.CreateRegTalkerService().Append(newTalker);

            RegTalkerLoginCmd loginCmd = new RegTalkerLoginCmd();
            loginCmd.TalkerName = newTalker.TalkerName;
            // TalkerPass here is already the MD5EncryptService result from GetNewTalker, so the
            // login receives the same encrypted form that was stored.
            loginCmd.TalkerPass = newTalker.TalkerPass;
            loginCmd.LoginTime = DateTime.Now;
            loginCmd.ClientIP = Visitor.Current.ClientIP;
            Visitor.Current.Login(loginCmd, false);

            // Passing true ends the response, so nothing runs after the redirect.
            myRegNewCtrl.Response.Redirect("./Default.aspx", true);
        }
    }
}
