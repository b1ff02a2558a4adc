// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. Keeps one entry per session, safe across requests.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Altatro.Web.OnlineUserStat
{
    public class Recorder
    {
        private readonly Dictionary<string, OnlineUser> m_users = new Dictionary<string, OnlineUser>();
        private readonly TimeSpan m_timeOut;
        private readonly TimeSpan m_sweepInterval;
        private DateTime m_lastSweep = DateTime.MinValue;

        internal Recorder(int userTimeOutMinute, int statisticEventInterval)
        {
            m_timeOut = TimeSpan.FromMinutes(userTimeOutMinute);
            m_sweepInterval = TimeSpan.FromSeconds(statisticEventInterval);
        }

        /// <summary>Records the visitor's latest activity under its session.</summary>
        public void Persist(OnlineUser onlineUser)
        {
            if (onlineUser == null || onlineUser.SessionID == null) return;
            lock (m_users)
            {
                m_users[onlineUser.SessionID] = onlineUser;
                if (DateTime.Now - m_lastSweep >= m_sweepInterval) Sweep();
            }
        }

        public int GetUserCount()
        {
            lock (m_users)
            {
                Sweep();
                return m_users.Count;
            }
        }

        /// <summary>The visitors still online, the most recently active first, from index on.</summary>
        public IList<OnlineUser> GetUserList(int index, int count)
        {
            lock (m_users)
            {
                Sweep();
                return m_users.Values.OrderByDescending(u => u.ActiveTime).Skip(index).Take(count).ToList();
            }
        }

        private void Sweep()
        {
            DateTime now = DateTime.Now;
            foreach (string key in m_users.Where(p => now - p.Value.ActiveTime > m_timeOut).Select(p => p.Key).ToList())
                m_users.Remove(key);
            m_lastSweep = now;
        }
    }
}
