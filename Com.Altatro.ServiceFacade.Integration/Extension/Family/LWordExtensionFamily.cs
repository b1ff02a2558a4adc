/*
 * Lets a list of leave-word extensions act as one ILWordExtension. Each Before and Behind hook
 * calls the same hook on every member in list order and passes the arguments through unchanged.
 * Because all members get the same objects, a change one member makes to newLWord, wc or lwordList
 * is visible to the members after it. An exception from a member ends the loop, so the members
 * after it are not called.
 */
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    internal class LWordExtensionFamily : ExtensionFamilyBase<ILWordExtension>, ILWordExtension
    {
        #region ILWordExtension 成员

        /// <summary>
        /// With no members, every hook in this class does nothing.
        /// </summary>
        public void BeforeAppend(LWordData newLWord)
        {
            foreach (ILWordExtension iterExtension in this.InnerExtensionList)
            {
                iterExtension.BeforeAppend(newLWord);
            }
        }

        public void BehindAppend(LWordData newLWord)
        {
            foreach (ILWordExtension iterExtension in this.InnerExtensionList)
            {
                iterExtension.BehindAppend(newLWord);
            }
        }

        public void BeforeDelete(int ID)
        {
            foreach (ILWordExtension iterExtension in this.InnerExtensionList)
            {
                iterExtension.BeforeDelete(ID);
            }
        }

        public void BehindDelete(int ID, LWordView delLWord)
        {
            foreach (ILWordExtension iterExtension in this.InnerExtensionList)
            {
                iterExtension.BehindDelete(ID, delLWord);
            }
        }

        public void BeforeViewLWordList(LWordWhereCondition wc)
        {
            foreach (ILWordExtension iterExtension in this.InnerExtensionList)
            {
                iterExtension.BeforeViewLWordList(wc);
            }
        }

        public void BehindViewLWordList(LWordWhereCondition wc, IList<LWordView> lwordList)
        {
            foreach (ILWordExtension iterExtension in this.InnerExtensionList)
            {
                iterExtension.BehindViewLWordList(wc, lwordList);
            }
        }

        #endregion
    }
}
