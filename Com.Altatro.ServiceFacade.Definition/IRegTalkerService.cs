/*
 * Declares the RegTalker service; unlike the storage task, a password change needs the old
 * password, and LoginValidate turns a login command into a result.
 */
using Com.Altatro.Model.People;

namespace Com.Altatro.ServiceFacade.Definition
{
    /// <summary>
    /// “注册用户”服务
    /// </summary>
    public interface IRegTalkerService : IService
    {
        void Append(RegTalkerData newRegTalker);
        void Update(RegTalkerData newRegTalker);
        void UpdatePass(string talkerName, string oldPass, string newPass);
        RegTalkerLoginResult LoginValidate(RegTalkerLoginCmd loginCmd);
        RegTalkerView ViewRegTalker(string talkerName);
    }
}
