/*
 * Carries the message-book entry that an append or delete event refers to; it is read-only after
 * construction.
 */
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    public class LWordEventArgs
    {
        private LWordView m_lword = null;


        public LWordEventArgs(LWordView lword)
        {
            m_lword = lword;
        }

        public LWordView CurrentLWord
        {
            get { return m_lword; }
        }
    }
}
