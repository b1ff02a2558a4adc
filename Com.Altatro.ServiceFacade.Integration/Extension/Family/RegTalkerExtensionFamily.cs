/*
 * Combines several registered-talker extensions into one. Each hook method walks
 * InnerExtensionList in its stored order and hands the same arguments to every member, so callers
 * fire one object instead of looping themselves. The hooks come in Before/Behind pairs around
 * append, update, password change, login validation and view. If a member throws, the exception
 * leaves the loop and the later members are not called for that hook. An empty list makes every
 * hook do nothing.
 */
using Com.Altatro.Extension.Definition;
using Com.Altatro.Model.People;

namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    internal class RegTalkerExtensionFamily:ExtensionFamilyBase<IRegTalkerExtension>,IRegTalkerExtension
    {
        #region IRegTalkerExtension Members

        public void BeforeAppend(RegTalkerData newRegTalker)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BeforeAppend(newRegTalker);
            }
        }

        public void BehindAppend(RegTalkerData newRegTalker)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BehindAppend(newRegTalker);
            }
        }

        public void BeforeUpdate(RegTalkerData newRegTalker)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BeforeUpdate(newRegTalker);
            }
        }

        public void BehindUpdate(RegTalkerData newRegTalker)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BehindUpdate(newRegTalker);
            }
        }

        /// <summary>
        /// Both passwords go to every member as given; this loop neither checks nor alters them.
        /// </summary>
        public void BeforeUpdatePass(string talkerName, string oldPass, string newPass)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BeforeUpdatePass(talkerName, oldPass, newPass);
            }
        }

        public void BehindUpdatePass(string talkerName, string oldPass, string newPass)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BehindUpdatePass(talkerName, oldPass, newPass);
            }
        }

        public void BeforeLoginValidate(RegTalkerLoginCmd loginCmd)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BeforeLoginValidate(loginCmd);
            }
        }

        /// <summary>
        /// Every member receives the login command together with loginResult in a single call, in
        /// list order.
        /// </summary>
        public void BehindLoginValidate(RegTalkerLoginCmd loginCmd, RegTalkerLoginResult loginResult)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BehindLoginValidate(loginCmd, loginResult);
            }
        }

        public void BeforeViewRegTalker(string talkerName)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BeforeViewRegTalker(talkerName);
            }
        }

        /// <summary>
        /// regTalker is passed on with no null check, exactly as the caller supplied it.
        /// </summary>
        public void BehindViewRegTalker(string talkerName, RegTalkerView regTalker)
        {
            foreach (IRegTalkerExtension currExt in InnerExtensionList)
            {
                currExt.BehindViewRegTalker(talkerName, regTalker);
            }
        }

        #endregion
    }
}
