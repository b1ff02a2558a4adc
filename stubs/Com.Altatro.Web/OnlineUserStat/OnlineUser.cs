// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. One visitor as the who's-online recorder keeps it.
using System;

namespace Com.Altatro.Web.OnlineUserStat
{
    [Serializable]
    public class OnlineUser
    {
        public int ID { get; set; }
        public string UserName { get; set; }
        public string SessionID { get; set; }
        public string ClientIP { get; set; }
        public DateTime ActiveTime { get; set; }
        public string RequestURL { get; set; }
    }
}
