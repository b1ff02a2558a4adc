/*
 * Empty message extension: each ILWordExtension hook does nothing and is virtual, so subclasses
 * override them selectively. ExtensionDummyBase handles CurrentActor and Dispose.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.DummyImpl
{
    public class LWordExtensionDummy : ExtensionDummyBase, Definition.ILWordExtension
    {
        #region ILWordExtension Members

        public virtual void BeforeAppend(LWordData newLWord)
        {
        }

        public virtual void BehindAppend(LWordData newLWord)
        {
        }

        public virtual void BeforeDelete(int ID)
        {
        }

        public virtual void BehindDelete(int ID, LWordView delLWord)
        {
        }

        public virtual void BeforeViewLWordList(LWordWhereCondition wc)
        {
        }

        /// <summary>
        /// An override receives the list object passed in, not a copy, together with the condition
        /// that produced it.
        /// </summary>
        public virtual void BehindViewLWordList(LWordWhereCondition wc, IList<LWordView> lwordList)
        {
        }
        #endregion
    }
}
