// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. Builds a Recorder from its settings.
namespace Com.Altatro.Web.OnlineUserStat
{
    public class RecorderFactory
    {
        /// <summary>Minutes without a request after which a visitor is no longer online.</summary>
        public int UserTimeOutMinute { get; set; } = 20;

        /// <summary>Seconds between two sweeps of the visitors who timed out.</summary>
        public int StatisticEventInterval { get; set; } = 60;

        /// <summary>Kept for the caller's settings: this replacement applies each record at once and queues none.</summary>
        public int CmdQueueLimit { get; set; }

        public Recorder Create()
        {
            return new Recorder(UserTimeOutMinute, StatisticEventInterval);
        }
    }
}
