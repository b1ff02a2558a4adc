using System;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    /// <summary>
    /// Carries the reply view handed to reply handlers. The view is fixed when the object is
    /// constructed.
    /// </summary>
    public class ReplyEventArgs : EventArgs
    {
        private ReplyView m_reply = null;

        public ReplyEventArgs(ReplyView reply)
        {
            m_reply = reply;
        }

        public ReplyView CurrentReply
        {
            get { return m_reply; }
        }
    }
}
