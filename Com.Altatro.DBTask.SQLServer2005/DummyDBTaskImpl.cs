/*
 * An IDBTask base whose Dispose does nothing and which subclasses may override.
 */
namespace Com.Altatro.DBTask.SQLServer2005
{
    using System;

    public class DummyDBTaskImpl : Com.Altatro.DBTask.Definition.IDBTask, IDisposable
    {
        #region functions
        public virtual void Dispose()
        { }
        #endregion functions
    }
}
