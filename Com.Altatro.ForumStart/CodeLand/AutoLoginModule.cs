/*
 * On every request, once session state is available, visitors still marked as guests get one
 * attempt to log in from a cookie; authenticated visitors are left untouched.
 */
using System;
using System.Web;

namespace Com.Altatro.ForumStart.CodeLand
{
    public class AutoLoginModule : IHttpModule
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
            // Requests served without session state are skipped.
            if(httpApp.Context.Session == null) return;
            if(Visitor.Current.IsGuest) //此参数初始为匿名身份
                Visitor.Current.TryLoginByCookie();
        }
    }
}
