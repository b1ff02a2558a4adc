/*
 * Declares RegTalker storage: append and full update of a record, plus password change, recording
 * a login's time and IP, and lookup, all keyed by talker name.
 */
using System;

using Com.Altatro.Model.People;

namespace Com.Altatro.DBTask.Definition
{
    /// <summary>
    /// “注册用户”的数据库任务
    /// </summary>
    public interface IRegTalkerDBTask : IDBTask
    {
        void Append(RegTalkerData newTalker);
        void Update(RegTalkerData newTalker);
        void UpdatePass(string talkerName, string newPass);
        void UpdateCurrLogin(string talkerName, DateTime loginTime, string loginIP);
        RegTalkerView ViewRegTalker(string talkerName);
    }
}
