/*
 * Passes every talker registration, update, password change, login check and profile lookup
 * straight to the wrapped service, with no caching or checks of its own. The constructor hands
 * this wrapper's CurrentActor to the wrapped service. Dispose runs the base cleanup first, then
 * clears that actor and releases the wrapped service, after which the wrapper no longer holds a
 * service to forward to.
 */
using Com.Altatro.ServiceFacade;
using Com.Altatro.Model;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;
using Com.Altatro.ServiceFacade.Definition;
using System.Web;

namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd
{
    class RegTalkerServiceHttpd
        : ServiceBaseHttpd
        , IRegTalkerService
    {
        private IRegTalkerService m_realServ = null;

        public RegTalkerServiceHttpd(IRegTalkerService realServ)
        {
            m_realServ = realServ;
            // CurrentActor is read once here, so the wrapped service keeps the actor that was
            // current at construction.
            m_realServ.CurrentActor = CurrentActor;
        }

        //以下实现各接口；

        #region IRegTalkerService

        public void Append(RegTalkerData newRegUser)
        {
            m_realServ.Append(newRegUser);
        }

        public void Update(RegTalkerData newRegUser)
        {
            m_realServ.Update(newRegUser);
        }

        public void UpdatePass(string nickName, string oldLoginPass, string newLoginPass)
        {
            m_realServ.UpdatePass(nickName, oldLoginPass, newLoginPass);
        }

        public RegTalkerLoginResult LoginValidate(RegTalkerLoginCmd loginCmd)
        {
            return m_realServ.LoginValidate(loginCmd);
        }

        public RegTalkerView ViewRegTalker(string nickName)
        {
            return m_realServ.ViewRegTalker(nickName);
        }
        #endregion

        public override void Dispose()
        {
            base.Dispose();
           
            // Clearing the actor keeps the wrapped service from holding this request's actor once
            // the wrapper is done.
            m_realServ.CurrentActor = null;
            m_realServ = null;
        }
    }
}
