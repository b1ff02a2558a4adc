/*
 * Empty registered-talker extension. Every IRegTalkerExtension hook is a virtual no-op, so a
 * subclass overrides just the registration, update, password, login or view hooks it cares about.
 * Actor handling comes from ExtensionDummyBase.
 */
using Com.Altatro.Model.People;

namespace Com.Altatro.Extension.DummyImpl
{
    public class RegTalkerExtensionDummy : ExtensionDummyBase, Definition.IRegTalkerExtension
    {
        #region IRegTalkerExtension Members

        public virtual void BeforeAppend(RegTalkerData newRegTalker)
        {
        }

        public virtual void BehindAppend(RegTalkerData newRegTalker)
        {
        }

        public virtual void BeforeUpdate(RegTalkerData newRegTalker)
        {
        }

        public virtual void BehindUpdate(RegTalkerData newRegTalker)
        {
        }

        /// <summary>
        /// Receives the old and new passwords exactly as given; the empty body ignores them.
        /// </summary>
        public virtual void BeforeUpdatePass(string talkerName, string oldPass, string newPass)
        {
        }

        public virtual void BehindUpdatePass(string talkerName, string oldPass, string newPass)
        {
        }

        public virtual void BeforeLoginValidate(RegTalkerLoginCmd loginCmd)
        {
        }

        /// <summary>
        /// Overrides here are the only login hook given the RegTalkerLoginResult.
        /// </summary>
        public virtual void BehindLoginValidate(RegTalkerLoginCmd loginCmd, RegTalkerLoginResult loginResult)
        {
        }

        public virtual void BeforeViewRegTalker(string talkerName)
        {
        }

        public virtual void BehindViewRegTalker(string talkerName, RegTalkerView regTalker)
        {
        }
        #endregion
    }
}
