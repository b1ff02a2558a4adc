/*
 * Lets the signed-in talker edit their profile. On the first request it loads the talker's current
 * data into the update control; when the control raises OkEvent, the edited data is saved through
 * the talker service.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Com.Altatro.ForumStart.PageCtrls.Utils;
using Com.Altatro.ForumStart.CodeLand;
using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;

namespace Com.Altatro.ForumStart
{
    public class TalkerInfoUpdate : System.Web.UI.Page
    {
        protected HyperLink m_aspCancel_Link;
        protected Image m_aspCancel_Img;
        protected TalkerInfoUpdateCtrl m_myTalkerInfoUpdateCtrl;

        private void Page_Init(object sender, EventArgs e)
        {
            // Subscribing in Page_Init attaches the handler before postback events are raised, so
            // a click on the control reaches it.
            m_myTalkerInfoUpdateCtrl.OkEvent += new EventHandler(TalkerInfoUpdateCtrl_OkEvent);
        }

        private void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                Com.Altatro.Model.People.RegTalkerView talkerView = ServiceHttpdFactory.CreateRegTalkerService().ViewRegTalker(
                        Visitor.Current.TalkerName);

                // If no profile is found, the control is left unbound and empty.
                if (talkerView == null)
                    return;

                m_myTalkerInfoUpdateCtrl.TalkerInfo = new Com.Altatro.Model.People.RegTalkerData(talkerView);
                m_myTalkerInfoUpdateCtrl.DataBind();
            }
        }

        /// <summary>
        /// Static because it uses only the sender, which must be the TalkerInfoUpdateCtrl that
        /// raised the event.
        /// </summary>
        private static void TalkerInfoUpdateCtrl_OkEvent(Object sender, EventArgs e)
        {
            TalkerInfoUpdateCtrl infoUpdateCtrl = (TalkerInfoUpdateCtrl)sender;

            Com.Altatro.Model.People.RegTalkerData newData = infoUpdateCtrl.GetNewTalker();

            // A null from GetNewTalker means no update is sent.
            if (newData != null)
            {
                ServiceHttpdFactory.CreateRegTalkerService().Update(newData);
            }

        }
    }
}
