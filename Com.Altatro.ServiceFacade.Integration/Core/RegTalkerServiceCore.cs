/*
 * Implements the RegTalker service by creating a storage task from MyDBTaskFactory for each call
 * and passing data on; only password change and login add checks, comparing passwords as stored
 * strings.
 */
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;
using Com.Altatro.DBTask.Definition;
using Com.Altatro.Extension.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Core
{
    public class RegTalkerServiceCore : ServiceBase, IRegTalkerService
    {
        public void Append(RegTalkerData newTalker)
        {
            MyDBTaskFactory.CreateRegTalkerTask().Append(newTalker);
        }

        public void Update(RegTalkerData newTalker)
        {
            MyDBTaskFactory.CreateRegTalkerTask().Update(newTalker);
        }

        public void UpdatePass(string talkerName, string oldPass, string newPass)
        {
            // Reading first means a wrong name or old password throws AltatroError before anything
            // is written.
            RegTalkerView rtv = MyDBTaskFactory.CreateRegTalkerTask().ViewRegTalker(talkerName);
            if (null == rtv) throw new AltatroError("更新密码失败, 未找到发言者");
            if (rtv.TalkerPass != oldPass) throw new AltatroError("更新密码失败, 旧密码不正确");
            MyDBTaskFactory.CreateRegTalkerTask().UpdatePass(talkerName, newPass);
        }

        public RegTalkerLoginResult LoginValidate(RegTalkerLoginCmd loginCmd)
        {
            // Every failure, whether null command, unknown name or wrong password, gives null
            // rather than an exception.
            if (null == loginCmd) return null;
            RegTalkerView rtv = MyDBTaskFactory.CreateRegTalkerTask().ViewRegTalker(loginCmd.TalkerName);
            if (null == rtv) return null;
            if (loginCmd.TalkerPass != rtv.TalkerPass) return null;
            // rtv was read before this write, so the result carries the previous login's time and
            // IP, not this one.
            MyDBTaskFactory.CreateRegTalkerTask().UpdateCurrLogin(loginCmd.TalkerName, loginCmd.LoginTime, loginCmd.ClientIP);

            RegTalkerLoginResult result = new RegTalkerLoginResult();
            result.TalkerID = rtv.ID;
            result.LastLoginTime = rtv.LastLoginTime;
            result.LastLoginIP = rtv.LastLoginIP;
            return result;
        }

        public RegTalkerView ViewRegTalker(string talkerName)
        {
            // A null or empty name returns null without touching storage.
            if (string.IsNullOrEmpty(talkerName)) return null;
            return MyDBTaskFactory.CreateRegTalkerTask().ViewRegTalker(talkerName);
        }
    }
}
