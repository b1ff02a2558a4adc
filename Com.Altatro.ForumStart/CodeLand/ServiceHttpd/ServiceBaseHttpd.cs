/*
 * Base for the request-side service wrappers, supplying an actor built from the current visitor's
 * session data. The actor is created on the first read of CurrentActor and reused after that, so a
 * login or logout later in the same wrapper's life is not reflected. Setting the actor always
 * throws, and Dispose drops the cached instance.
 */
using System;
using Com.Altatro.Model.Msg;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.People;

namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd
{
    abstract class ServiceBaseHttpd
        : IService
    {
        #region IService Members

        public Actor CurrentActor
        {
            get
            {
                if( m_currentActor == null )
                {
                    m_currentActor = new Actor();
                    m_currentActor.ID = Visitor.Current.TalkerID;
                    m_currentActor.Name = Visitor.Current.TalkerName;
                    // Visitors with a non-empty TalkerName become RegTalker and all others Guest.
                    m_currentActor.ActorClass = ( Visitor.Current.IsAuthenticated ? ActorClassEnum.RegTalker : ActorClassEnum.Guest );
                    m_currentActor.ServerID = "forumStart-server";
                    m_currentActor.ClientIP = Visitor.Current.ClientIP;
                }

                return m_currentActor;
            }
            set
            { throw new NotSupportedException(); }
        }

        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        {
            m_currentActor = null;
        }

        #endregion
        private Actor m_currentActor = null;

        protected ServiceBaseHttpd()
        {

        }
    }
}
