/*
 * Forwards leave-word operations (append, delete, paged list and single view) straight to a
 * database task from MyDBTaskFactory, with no extension hooks. Each call asks the factory for a
 * new task.
 */
using System.Collections.Generic;
using Com.Altatro.ServiceFacade.Definition;
using Com.Altatro.Model.Msg;
using Com.Altatro.Model.People;


namespace Com.Altatro.ServiceFacade.Integration.Core
{
    public class LWordServiceCore : ServiceBase, ILWordService
    {
        public LWordServiceCore()
        { }

        #region ILWordService 成员

        public void Append(LWordData newLWord)
        {
            MyDBTaskFactory.CreateLWordTask().Append(newLWord);
        }

        public void Delete(int ID)
        {
            // IDs of zero or below count as absent, so the call returns without reaching the
            // database.
            if (ID <= 0)
                return;
            MyDBTaskFactory.CreateLWordTask().Delete(ID);
        }

        public IList<LWordView> ViewLWordList(LWordWhereCondition wc, out int totalRecords)
        {
            // The task sets totalRecords through its out parameter.
            return MyDBTaskFactory.CreateLWordTask().ViewLWordList(wc, out totalRecords);
        }

        public LWordView ViewLWord(int ID)
        {
            // A non-positive ID returns null at once, and no database task is created.
            if (ID <= 0)
                return null;
            return MyDBTaskFactory.CreateLWordTask().ViewLWord(ID);
        }

        #endregion
    }
}
