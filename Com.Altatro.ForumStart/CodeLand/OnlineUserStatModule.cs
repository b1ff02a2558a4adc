/*
 * On every request that has session state, takes a snapshot of the current visitor and hands it to
 * the shared recorder through MyRecorder.Persist. The snapshot holds the ID, name, session, IP and
 * URL, with the current time as the activity time.
 */
using System;
using System.Web;
using Com.Altatro.Web.OnlineUserStat;

namespace Com.Altatro.ForumStart.CodeLand
{
    public class OnlineUserStatModule : IHttpModule
    {
        public void Init(HttpApplication httpApp)
        {
            if(httpApp == null) return;
            httpApp.AcquireRequestState +=
                new EventHandler(this.HttpApp_AcquireRequestState);
        }

        public void Dispose()
        {
        }

        private void HttpApp_AcquireRequestState(object sender, EventArgs e)
        {
            HttpApplication httpApp = (HttpApplication)sender;
            if(httpApp.Context.Session == null) return;
            //1、构造
            OnlineUser onlineUser = new OnlineUser();

            //2、填充数据
            onlineUser.ID = Visitor.Current.TalkerID;
            // The name reflects a cookie login only if the auto-login handler for this same event
            // has already run for this request.
            onlineUser.UserName = Visitor.Current.TalkerName; //匿名登陆时为空
            onlineUser.SessionID = Visitor.Current.SessionID;
            onlineUser.ClientIP = Visitor.Current.ClientIP;
            onlineUser.ActiveTime = DateTime.Now;
            onlineUser.RequestURL = Visitor.Current.CurrRequestURL;

            //3、持久化
            MyRecorder.Persist(onlineUser);
        }
    }
}
