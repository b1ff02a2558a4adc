/*
 * Collects a talker's old and new passwords and a verification code, and raises OkEvent when the
 * OK link is clicked. Validators are gathered as the markup is parsed. An OkEvent handler then
 * calls GetOldPass and GetNewPass. Each call reruns every validator and returns null unless all
 * pass; otherwise it returns the entered text passed through MD5EncryptService.Encrypt.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Com.Altatro.SecurityUtil;

namespace Com.Altatro.ForumStart.PageCtrls.Utils {
    /// <summary>
    /// 都会会话员密码更新控件
    /// </summary>
    public class TalkerPassUpdateCtrl : System.Web.UI.UserControl {

        protected TextBox m_aspOldPass_Text;
        protected RequiredFieldValidator m_aspOldPass_Validator0;
        protected TextBox m_aspNewPass0_Text;
        protected RequiredFieldValidator m_aspNewPass0_Validator0;
        protected RegularExpressionValidator m_aspTalkerPass0_Validator1;
        protected TextBox m_aspNewPass1_Text;
        protected RequiredFieldValidator m_aspNewPass1_Validator0;
        protected CompareValidator m_aspTalkerPass1_Validator1;
        protected TextBox m_aspVCode_Text;
        protected Image m_aspVCode_Img;
        protected RequiredFieldValidator m_aspVCode_Validator0;
        protected CustomValidator m_aspVCode_Validator1;
        protected HyperLink m_aspNextVCode_Link;
        protected LinkButton m_aspOk_Link;
        protected Image m_aspOk_Img;

        /// <summary>
        /// Only direct parsed children that implement IValidator are recorded. A validator nested
        /// inside another control is never reached by this override.
        /// </summary>
        protected override void AddParsedSubObject(object obj) {
            base.AddParsedSubObject(obj);
            if (obj is IValidator) {
                m_validatorList.Add((IValidator)obj);
            }
        }

        protected void Page_Init(object sender, EventArgs e) {
            m_aspOk_Link.Click += new EventHandler(Ok_Link_Click);
        }

        #region event procedure
        /// <summary>
        /// The list is created at construction, before parsing calls AddParsedSubObject.
        /// </summary>
        private List<IValidator> m_validatorList = new List<IValidator>();

        /// <summary>
        /// This one static key stores the handlers in each instance's own Events list, so
        /// subscribers of one control never see another control's clicks.
        /// </summary>
        private static readonly object g_okEventKey = "__Com.Altatro.ForumStart.PageCtrls.Utils.TalkerPassUpdateCtrl.OkEvent";
        public event EventHandler OkEvent {
            add {
                this.Events.AddHandler(g_okEventKey, value);
            }
            remove {
                this.Events.RemoveHandler(g_okEventKey, value);
            }
        }

        private void Ok_Link_Click(object sender, EventArgs e) {
            this.OnOk(e);
        }

        protected virtual void OnOk(EventArgs e) {
            // The Events indexer yields null when nothing is subscribed, in which case a click
            // does nothing.
            EventHandler okHandler = this.Events[g_okEventKey] as System.EventHandler;
            if (okHandler != null) {
                okHandler(this, e);
            }
        }

        #endregion

        #region get method
        public string GetOldPass() {
            if (!this.Validate()) {
                return null;
            }

            string pass = m_aspOldPass_Text.Text;
            pass = MD5EncryptService.Encrypt(pass);
            return pass;
        }

        public string GetNewPass() {
            if (!this.Validate()) {
                return null;
            }

            // Only the first new-password box is hashed; its match with the second box is left to
            // the CompareValidator.
            string pass = m_aspNewPass0_Text.Text;
            pass = MD5EncryptService.Encrypt(pass);
            return pass;
        }

        /// <summary>
        /// The non-short-circuit &amp;= lets every validator run even after one fails, so if two
        /// fields are wrong, both show their errors.
        /// </summary>
        private bool Validate() {
            bool ret = true;
            foreach (IValidator v in m_validatorList) {
                v.Validate();
                ret &= v.IsValid;
            }
            return ret;
        }
        #endregion
    }
}
