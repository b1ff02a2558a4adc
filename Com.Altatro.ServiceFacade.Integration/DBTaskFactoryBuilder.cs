/*
 * Creates a database task factory by reflection from a type that must be set through
 * DBTaskFactoryType before Build is called.
 */
using System;
using Com.Altatro.DBTask.Definition;


namespace Com.Altatro.ServiceFacade.Integration
{
    sealed class DBTaskFactoryBuilder
    {
        Type m_dbTaskFactoryType = null;

        public DBTaskFactoryBuilder()
        {
        }

        public Type DBTaskFactoryType
        {
            set
            {
                m_dbTaskFactoryType = value;
            }
            get
            {
                return m_dbTaskFactoryType;
            }
        }

        public IDBTaskFactory Build()
        {
            // A type that does not implement IDBTaskFactory yields null here rather than an
            // exception.
            return Activator.CreateInstance(DBTaskFactoryType) as IDBTaskFactory;
        }
    }
}
