/*
 * Serves the verification-code image with 4 to 6 characters at 160 pixels wide. Each generated
 * code is stored in the session so RegNewCtrl can later check the visitor's entry against it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Com.Altatro.Web.UI.VCode;

namespace Com.Altatro.ForumStart.PageCtrls.Utils
{
    public partial class MyVCodeImagePage : VCodeImagePage
    {
        private void Page_Load(object sender, EventArgs e)
        {

        }

        public override int MinChars { get { return 4; } }
        public override int MaxChars { get { return 6; } }
        public override int ImageWidth { get { return 160; } }

        protected override void ValidationCode_Save(string validationCode)
        {
            // RegNewCtrl.VCodeIsRight reads this same "__VCode" key; each new image overwrites the
            // previous code.
            this.Session["__VCode"] = validationCode;
        }
    }
}
