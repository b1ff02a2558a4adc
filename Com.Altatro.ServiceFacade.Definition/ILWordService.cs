/*
 * Declares the LWord service, matching the LWord storage task: append, delete by ID, filtered list
 * with out total, and a view.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.ServiceFacade.Definition
{
    /// <summary>
    /// “留言”服务
    /// </summary>
    public interface ILWordService : IService
    {
        void Append(LWordData newLWord);
        void Delete(int ID);
        IList<LWordView> ViewLWordList(LWordWhereCondition wc, out int totalRecords);
        LWordView ViewLWord(int ID);
    }
}
