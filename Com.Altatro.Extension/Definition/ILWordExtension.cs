/*
 * Declares Before and Behind hooks for adding, deleting and listing messages; the delete and list
 * Behind hooks also get the deleted message's view or the fetched list.
 */
using System.Collections.Generic;

using Com.Altatro.Model.Msg;

namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 与“留言”相关的扩展机制接口
    /// </summary>
    public interface ILWordExtension : IExtension
    {
        void BeforeAppend(LWordData newLWord);
        void BehindAppend(LWordData newLWord);
        void BeforeDelete(int ID);
        void BehindDelete(int ID, LWordView delLWord);
        void BeforeViewLWordList(LWordWhereCondition wc);
        void BehindViewLWordList(LWordWhereCondition wc, IList<LWordView> lwordList);
    }
}
