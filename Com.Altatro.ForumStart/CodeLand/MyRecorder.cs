/*
 * Holds one process-wide online-user recorder, which the static constructor builds once with fixed
 * settings. Its persist, count and paging calls are exposed as static methods that forward to that
 * single instance.
 */
using System.Collections.Generic;
using Com.Altatro.Web.OnlineUserStat;
using System.Web;

namespace Com.Altatro.ForumStart.CodeLand
{
    public class MyRecorder
    {
        static private Recorder g_recorder = null;
        /// <summary>
        /// Runs once before any static member is first used, so g_recorder is set before Persist,
        /// GetUserCount or GetUserList can reach it.
        /// </summary>
        static MyRecorder()
        {
            g_recorder = null;
            System.Threading.Monitor.Enter(typeof(MyRecorder));
            try
            {
                if(g_recorder == null)
                {
                    RecorderFactory recorderFactory = new RecorderFactory();
                    recorderFactory.UserTimeOutMinute = 2;
                    recorderFactory.StatisticEventInterval = 20;
                    recorderFactory.CmdQueueLimit = 64;
                    g_recorder = recorderFactory.Create();
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(typeof(MyRecorder));
            }
        }

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private MyRecorder()
        {
        }

        static public void Persist(OnlineUser onlineUser)
        {
            g_recorder.Persist(onlineUser);
        }

        static public int GetUserCount()
        {
            return g_recorder.GetUserCount();
        }

        static public IList<OnlineUser> GetUserList(int index, int count)
        {
            return g_recorder.GetUserList(index, count);
        }
    }
}
