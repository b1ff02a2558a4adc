/*
 * Keeps one process-wide IDBTaskFactory and hands out database tasks for catalogs, topics,
 * replies, registered talkers and leave words. The factory is built once, in the static
 * constructor, from the factory type named in the DAL configuration. Callers never create an
 * instance of this class. They call its static Create methods, and each of these asks the shared
 * factory for a new task.
 */
using System;
using Com.Altatro.DBTask.Definition;
using Com.Altatro.DBTask;
using Com.Altatro.ConfigSettings;

namespace Com.Altatro.ServiceFacade.Integration.Core
{
    /// <summary>
    /// 底层功能类供应商类
    /// Internal supplier class for function logic.
    /// 以单件方式实现的类
    /// Implemented by singleton
    /// </summary>
    internal sealed class MyDBTaskFactory
    {
        private static IDBTaskFactory g_dbTaskFactory = null;

        /// <summary>
        /// The runtime runs a static constructor once, before the type is first used, so the
        /// factory is built exactly once. An exception thrown while reading the configuration or
        /// building the factory surfaces as TypeInitializationException on any later call to a
        /// Create method.
        /// </summary>
        static MyDBTaskFactory()
        {
            g_dbTaskFactory = null;

            lock (typeof(MyDBTaskFactory))
            {
                if (g_dbTaskFactory == null)
                {
                    DBTaskFactoryBuilder builder = new DBTaskFactoryBuilder();
                    // The concrete factory type comes only from configuration. Build then returns
                    // the factory that every Create method below uses.
                    builder.DBTaskFactoryType = AltatroConfigManager.Context.DALConfig.DBTaskFactoryConfig.Type;
                    g_dbTaskFactory = builder.Build();
                }
            }
        }

        private MyDBTaskFactory() 
        {
        }

        public static ICatalogDBTask CreateCatalogDBTask()
        {
            return g_dbTaskFactory.CreateCatalogDBTask();
        }

        public static ITopicDBTask CreateTopicTask()
        {
            return g_dbTaskFactory.CreateTopicDBTask();
        }

        public static IReplyDBTask CreateReplyTask()
        {
            return g_dbTaskFactory.CreateReplyDBTask();
        }

        public static IRegTalkerDBTask CreateRegTalkerTask()
        {
            return g_dbTaskFactory.CreateRegTalkerDBTask();
        }

        public static ILWordDBTask CreateLWordTask()
        {
            return g_dbTaskFactory.CreateLWordDBTask();
        }
    }
}
