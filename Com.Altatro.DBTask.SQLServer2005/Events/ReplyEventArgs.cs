/*
 * Carries the ReplyView that ReplyDBTaskImpl passes to its append and delete event handlers,
 * exposed read-only as CurrentReply.
 */
namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    using System;
    using Com.Altatro.Model.Msg;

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
