/*
 * Composite base that presents a list of T extensions as one IExtension. Setting CurrentActor
 * stores the value and pushes it to every member. Dispose disposes every member, empties the list
 * and drops it. Subclasses fan each hook out by iterating InnerExtensionList. Add, Remove,
 * RemoveAt and Clear manage membership, and the members keep their insertion order.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.People;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    internal abstract class ExtensionFamilyBase<T> : IExtension where T : IExtension
    {
        private Actor m_currentActor = null;

        private IList<T> m_innerExtensionList = new List<T>();

        internal ExtensionFamilyBase()
        { }

        #region IExtension 成员

        public Actor CurrentActor
        {
            // Only members present at assignment receive the actor. A member added later keeps
            // whatever actor it had until CurrentActor is set again.
            set 
            {
                m_currentActor = value;
                foreach (IExtension iterExtension in this.InnerExtensionList)
                {
                    iterExtension.CurrentActor = value;
                }
            }
            get 
            {
                return m_currentActor;
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Once this runs, m_innerExtensionList is null, so the family must not be used again. Add,
        /// Clear or setting CurrentActor afterwards would throw NullReferenceException.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (IDisposable iterExtension in this.InnerExtensionList)
            {
                iterExtension.Dispose();
            }
            // Clearing goes through the virtual Clear, so a subclass override still sees the
            // removal.
            this.Clear();

            m_currentActor = null;
            m_innerExtensionList = null;
        }

        #endregion

        protected IList<T> InnerExtensionList
        {
            get { return m_innerExtensionList; }
        }

        internal virtual void Add(T extension)
        {
            this.InnerExtensionList.Add(extension);
        }

        internal virtual bool Remove(T extension)
        { 
            return this.InnerExtensionList.Remove(extension);
        }

        internal virtual void RemoveAt(int index)
        {
            this.InnerExtensionList.RemoveAt(index);
        }

        internal virtual void Clear()
        {
            this.InnerExtensionList.Clear();
        }
    }
}
