/*
 * Wraps each registered-talker operation in extension hooks. Every call creates a new
 * RegTalkerServiceCore and a new extension from MyExtensionFactory and copies this proxy's
 * CurrentActor to both. It then calls the Before hook, the core operation and the Behind hook, in
 * that order. The using blocks dispose both objects when the call ends, even when a hook or the
 * core throws. If the Before hook throws, the core operation does not run. If the core throws, the
 * Behind hook is skipped.
 */
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.People;
using Com.Altatro.ServiceFacade.Integration.Core;
using Com.Altatro.Extension.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Proxy
{
    public class RegTalkerServiceProxy : ServiceBase, IRegTalkerService
    {
        #region IRegTalkerService 成员

        public void Append(RegTalkerData newRegTalker)
        {
            //1. 进行功能调用
            using (IRegTalkerService service = new RegTalkerServiceCore())
            using (IRegTalkerExtension extension = MyExtensionFactory.CreateRegTalkerExtension())
            {
                // The service and extension are new on every call, so the actor is copied each
                // time. It is copied before any hook runs, so the hooks and the core see the same
                // caller.
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeAppend(newRegTalker);
                service.Append(newRegTalker);
                extension.BehindAppend(newRegTalker);
            }
        }

        public void Update(RegTalkerData newRegTalker)
        {
            //1. 进行功能调用
            using (IRegTalkerService service = new RegTalkerServiceCore())
            using (IRegTalkerExtension extension = MyExtensionFactory.CreateRegTalkerExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeUpdate(newRegTalker);
                service.Update(newRegTalker);
                extension.BehindUpdate(newRegTalker);
            }
        }

        public void UpdatePass(string talkerName, string oldPass, string newPass)
        {
            //1. 进行功能调用
            using (IRegTalkerService service = new RegTalkerServiceCore())
            using (IRegTalkerExtension extension = MyExtensionFactory.CreateRegTalkerExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                // Both hooks receive the talker name and both passwords exactly as passed in.
                extension.BeforeUpdatePass(talkerName, oldPass, newPass);
                service.UpdatePass(talkerName, oldPass, newPass);
                extension.BehindUpdatePass(talkerName, oldPass, newPass);
            }
        }

        public RegTalkerLoginResult LoginValidate(RegTalkerLoginCmd loginCmd)
        {
            RegTalkerLoginResult retResult = null;
            //1. 进行功能调用
            using (IRegTalkerService service = new RegTalkerServiceCore())
            using (IRegTalkerExtension extension = MyExtensionFactory.CreateRegTalkerExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeLoginValidate(loginCmd);
                retResult = service.LoginValidate(loginCmd);
                // The Behind hook gets the same result object that is then returned. Any change an
                // extension makes to it reaches the caller.
                extension.BehindLoginValidate(loginCmd, retResult);
            }
            return retResult;
        }

        public RegTalkerView ViewRegTalker(string talkerName)
        {
            RegTalkerView retResult = null;
            //1. 进行功能调用
            using (IRegTalkerService service = new RegTalkerServiceCore())
            using (IRegTalkerExtension extension = MyExtensionFactory.CreateRegTalkerExtension())
            {
                service.CurrentActor = this.CurrentActor;
                extension.CurrentActor = this.CurrentActor;

                extension.BeforeViewRegTalker(talkerName);
                retResult = service.ViewRegTalker(talkerName);
                // The view goes to the Behind hook before it is returned, even when the core
                // returns null for an unknown talker name.
                extension.BehindViewRegTalker(talkerName, retResult);
            }
            return retResult;
        }

        #endregion
    }
}
