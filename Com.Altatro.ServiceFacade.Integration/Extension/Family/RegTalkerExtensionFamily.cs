using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.People;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    /// <summary>
    /// Composite that fans each member hook out to every extension in InnerExtensionList, in that
    /// list's order, so callers hold one IRegTalkerExtension. An exception from one extension
    /// propagates at once and the later ones in the list are skipped.
    /// </summary>
    internal class RegTalkerExtensionFamily:ExtensionFamilyBase<IRegTalkerExtension>,IRegTalkerExtension
    {
        #region IRegTalkerExtension Members

        public void BeforeAppend(RegTalkerData newRegTalker)
        {
            // The using disposes the enumerator even when an extension throws mid-loop.
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BeforeAppend(newRegTalker);
                }
            }
        }

        /// <summary>
        /// This loop does not check whether the append succeeded; that rests with the caller
        /// deciding to reach this hook.
        /// </summary>
        public void BehindAppend(RegTalkerData newRegTalker)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BehindAppend(newRegTalker);
                }
            }
        }

        public void BeforeUpdate(RegTalkerData newRegTalker)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BeforeUpdate(newRegTalker);
                }
            }
        }

        public void BehindUpdate(RegTalkerData newRegTalker)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BehindUpdate(newRegTalker);
                }
            }
        }

        /// <summary>
        /// Every extension gets the same name and both password strings; nothing here alters them
        /// between calls.
        /// </summary>
        public void BeforeUpdatePass(string talkerName, string oldPass, string newPass)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BeforeUpdatePass(talkerName, oldPass, newPass);
                }
            }
        }

        public void BehindUpdatePass(string talkerName, string oldPass, string newPass)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BehindUpdatePass(talkerName, oldPass, newPass);
                }
            }
        }

        public void BeforeLoginValidate(RegTalkerLoginCmd loginCmd)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BeforeLoginValidate(loginCmd);
                }
            }
        }

        /// <summary>
        /// Runs after validation with both the command and its result, so extensions see the
        /// outcome and not just the attempt.
        /// </summary>
        public void BehindLoginValidate(RegTalkerLoginCmd loginCmd, RegTalkerLoginResult loginResult)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BehindLoginValidate(loginCmd, loginResult);
                }
            }
        }

        public void BeforeViewRegTalker(string talkerName)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BeforeViewRegTalker(talkerName);
                }
            }
        }

        public void BehindViewRegTalker(string talkerName, RegTalkerView regTalker)
        {
            using (IEnumerator<IRegTalkerExtension> otor = base.InnerExtensionList.GetEnumerator())
            {
                while (otor.MoveNext())
                {
                    IRegTalkerExtension ext = otor.Current;
                    ext.BehindViewRegTalker(talkerName, regTalker);
                }
            }
        }

        #endregion
    }
}
