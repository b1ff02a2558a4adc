/*
 * Holds the site visitor's login state for the session and handles login, logout and persistent
 * login through a cookie. Visitor.Current keeps one instance in session state, so every page and
 * control in a session sees the same talker ID and name. Login validates credentials through the
 * registered-talker service and fills the fields on success. With rememberMe it writes a one-year
 * HttpOnly cookie whose password is sealed inside an encrypted forms-authentication ticket.
 * TryLoginByCookie reverses this: it opens the ticket, checks it against the cookie's name and
 * logs in again with the recovered password, which also renews the cookie.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using Com.Altatro.Model.People;
using Com.Altatro.ForumStart.CodeLand.ServiceHttpd;

namespace Com.Altatro.ForumStart.CodeLand
{
    public sealed class Visitor
    {
        static private readonly string g_sessionKey = "__Com.Altatro.ForumStart.CodeLand.Visitor.Session";
        static private readonly string g_cookieKey = "__Com.Altatro.ForumStart.CodeLand.Visitor.Cookie";

        public static Visitor Current
        {
            get
            {
                // Created lazily on the first access in each session and stored back, so later
                // calls return the same object.
                Visitor visitor = HttpContext.Current.Session[g_sessionKey] as Visitor;
                if( visitor == null )
                {
                    visitor = new Visitor();
                    HttpContext.Current.Session[g_sessionKey] = visitor;
                }

                return visitor;
            }
        }

        public string CurrRequestURL
        {
            get { return HttpContext.Current.Request.RawUrl; }
        }

        public string ClientIP
        {
            get { return HttpContext.Current.Request.UserHostAddress; }
        }

        public string SessionID
        {
            get { return HttpContext.Current.Session.SessionID; }
        }

        public bool IsAuthenticated
        {
            // Logged-in state depends only on a non-empty TalkerName. Login sets it and Logout
            // clears it.
            get { return !String.IsNullOrEmpty(TalkerName);}
        }

        public bool IsGuest
        {
            get { return !this.IsAuthenticated; }
        }

        public int TalkerID { get { return m_talkerID; } }

        public string TalkerName { get { return m_talkerName; } }

        public DateTime LastLoginTime { get { return m_lastLoginTime; } }

        public string LastLoginIP { get { return m_lastLoginIP; } }

        public bool Login( RegTalkerLoginCmd loginCmd , bool rememberMe )
        {
            if( loginCmd == null )
                return false;

            RegTalkerLoginResult ret = ServiceHttpdFactory.CreateRegTalkerService().LoginValidate(loginCmd);
            // A null result means the credentials were rejected. Any cookie already queued on this
            // response is dropped, and the fields keep their previous values.
            if( ret == null )
            {
                HttpContext.Current.Response.Cookies.Remove( g_cookieKey );
                return false;
            }

            m_talkerID = ret.TalkerID;
            // The name is taken from the command, while ID and last-login data come from the
            // service result.
            m_talkerName = loginCmd.TalkerName;
            m_lastLoginTime = ret.LastLoginTime;
            m_lastLoginIP = ret.LastLoginIP;

            if( rememberMe )
            {
                HttpCookie cookie = new HttpCookie( g_cookieKey );
                // Expires is set before ProtectPass so the ticket and the cookie share the same
                // expiry.
                cookie.Expires = DateTime.Now.AddYears(1);
                cookie.HttpOnly = true;
                cookie.Values.Add( "TalkerID" , Convert.ToString(m_talkerID) );
                cookie.Values.Add( "TalkerName" , m_talkerName );
                // The password goes into the cookie only as the encrypted ticket produced by
                // ProtectPass.
                cookie.Values.Add( "TalkerPass" , ProtectPass( m_talkerName , loginCmd.TalkerPass , cookie.Expires ) );
                cookie.Values.Add( "LastLoginTime" , Convert.ToString(m_lastLoginTime) );
                cookie.Values.Add( "LastLoginIP" , m_lastLoginIP );
                // Drops any cookie of this name already queued on the response, so only one is
                // sent.
                HttpContext.Current.Response.Cookies.Remove(g_cookieKey);
                HttpContext.Current.Response.Cookies.Add(cookie);
            }

            return true;
        }

        public bool TryLoginByCookie()
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[g_cookieKey];
            if( cookie == null ) return false;

            string talkerName = cookie.Values["TalkerName"];
            string talkerPass = UnprotectPass( talkerName , cookie.Values["TalkerPass"] );
            // Null covers a missing name or value, a ticket that fails to decrypt, an expired
            // ticket and a ticket issued for a different name.
            if( talkerPass == null ) return false;

            RegTalkerLoginCmd loginCmd = new RegTalkerLoginCmd();
            loginCmd.TalkerName = talkerName;
            loginCmd.TalkerPass = talkerPass;
            loginCmd.LoginTime = DateTime.Now;
            loginCmd.ClientIP = ClientIP;

            // Passing true re-issues the cookie, so each successful cookie login extends it by
            // another year.
            return this.Login( loginCmd , true );
        }

        public void Logout()
        {
            // Resets to the same defaults a new instance starts with, which makes IsAuthenticated
            // false.
            m_talkerID = -1;
            m_talkerName = null;
            m_lastLoginTime = DateTime.MinValue;
            m_lastLoginIP = null;

            HttpCookie cookie = HttpContext.Current.Request.Cookies[g_cookieKey];
            if( cookie != null )
            {
                // The request cookie is sent back with an expiry one year in the past, which makes
                // the browser delete it.
                cookie.Expires = DateTime.Now.AddYears(-1);
                HttpContext.Current.Response.Cookies.Remove( g_cookieKey );
                HttpContext.Current.Response.Cookies.Add( cookie );
            }
        }

        /// <summary>
        /// Puts the password into the UserData of a persistent forms-authentication ticket and
        /// encrypts it with the application's forms-authentication settings. A null password is
        /// stored as an empty string.
        /// </summary>
        private static string ProtectPass( string talkerName , string talkerPass , DateTime expires )
        {
            FormsAuthenticationTicket ticket
                = new FormsAuthenticationTicket( 1 , talkerName , DateTime.Now , expires , true , talkerPass ?? String.Empty );
            return FormsAuthentication.Encrypt( ticket );
        }

        private static string UnprotectPass( string talkerName , string protectedPass )
        {
            if( String.IsNullOrEmpty(talkerName) || String.IsNullOrEmpty(protectedPass) ) return null;

            FormsAuthenticationTicket ticket;
            // Malformed or tampered values surface as one of the caught exceptions and are treated
            // as no stored password.
            try { ticket = FormsAuthentication.Decrypt( protectedPass ); }
            catch( ArgumentException ) { return null; }
            catch( HttpException ) { return null; }
            catch( System.Security.Cryptography.CryptographicException ) { return null; }

            // The name check ties the ticket to the cookie's TalkerName, so editing that cookie
            // value alone makes the ticket fail.
            if( ticket == null || ticket.Expired || ticket.Name != talkerName ) return null;
            return ticket.UserData;
        }

        /// <summary>
        /// Private, so instances come only from Current. It throws when there is no current request
        /// or no session state.
        /// </summary>
        private Visitor() 
        {
            if( HttpContext.Current == null )
                throw new NullReferenceException( "未能获取 HttpContext.Current 对象" );

            if( HttpContext.Current.Session == null )
                throw new NullReferenceException( "未能获取 HttpContext.Current.Session 对象" );
        }

        /// <summary>
        /// -1, null and MinValue mark a logged-out visitor.
        /// </summary>
        private int m_talkerID = -1;
        private string m_talkerName = null;
        private DateTime m_lastLoginTime = DateTime.MinValue;
        private string m_lastLoginIP = null;
    }
}
