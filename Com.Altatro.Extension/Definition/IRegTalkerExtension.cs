/*
 * Declares Before and Behind hook pairs for registering, updating, changing a password, validating
 * a login and viewing a registered talker.
 */
using Com.Altatro.Model.People;

namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 与“注册用户”相关的扩展机制接口
    /// </summary>
    public interface IRegTalkerExtension : IExtension
    {
        void BeforeAppend(RegTalkerData newRegTalker);
        void BehindAppend(RegTalkerData newRegTalker);
        void BeforeUpdate(RegTalkerData newRegTalker);
        void BehindUpdate(RegTalkerData newRegTalker);
        /// <summary>
        /// Both password hooks receive the talker name together with the old and new password as
        /// plain strings.
        /// </summary>
        void BeforeUpdatePass(string talkerName, string oldPass, string newPass);
        void BehindUpdatePass(string talkerName, string oldPass, string newPass);
        void BeforeLoginValidate(RegTalkerLoginCmd loginCmd);
        /// <summary>
        /// Only the Behind login hook sees the validation result.
        /// </summary>
        void BehindLoginValidate(RegTalkerLoginCmd loginCmd, RegTalkerLoginResult loginResult);
        void BeforeViewRegTalker(string talkerName);
        void BehindViewRegTalker(string talkerName, RegTalkerView regTalker);
    }
}
