/*
 * Shared base for the dummy extensions; it keeps the current actor in a private field.
 */
using System;

using Com.Altatro.Model.People;

namespace Com.Altatro.Extension.DummyImpl
{
    public class ExtensionDummyBase : Definition.IExtension
    {
        #region IExtension Members

        public Actor CurrentActor
        {
            get { return m_currentActor; }
            set { m_currentActor = value; }
        }

        #endregion

        private Actor m_currentActor = null;

        #region IDisposable Members

        public virtual void Dispose()
        {
            // Disposal only drops the actor reference; an override that skips base.Dispose leaves
            // the actor set.
            CurrentActor = null;
        }

        #endregion
    }
}
