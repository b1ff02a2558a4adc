/*
 * Event arguments that wrap a single TopicView, set once in the constructor and exposed read-only
 * as CurrentTopic, in the same shape as ReplyEventArgs.
 */
namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    using System;
    using Com.Altatro.Model.Msg;

    public class TopicEventArgs : EventArgs
    {
		#region fields
        private TopicView m_topic = null;
		#endregion fields

		#region constructors
        public TopicEventArgs(TopicView topic)
        {
            m_topic = topic;
        }
		#endregion constructors

		#region properties
        public TopicView CurrentTopic { get { return m_topic; } }
		#endregion properties
    }
}
