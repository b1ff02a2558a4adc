/*
 * Base for services and proxies that holds the Actor each operation runs under. Dispose only
 * clears that reference. Both members are virtual, so subclasses can extend them.
 */
using System;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.People;

namespace Com.Altatro.ServiceFacade.Integration
{
    public abstract class ServiceBase : IService
    {
        private Actor m_currentActor = null;

        #region IService 成员

        public virtual Actor CurrentActor
        {
            get { return m_currentActor; }
            set { m_currentActor = value; }
        }

        #endregion

        #region IDisposable 成员

        public virtual void Dispose()
        {
            m_currentActor = null;
        }

        #endregion
    }
}
