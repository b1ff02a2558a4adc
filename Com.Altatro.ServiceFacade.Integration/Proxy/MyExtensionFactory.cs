/*
 * Holds one shared extension factory, built once from configuration, and exposes static Create
 * methods that each delegate to it. The static constructor reads the configured factory entries,
 * registers each entry's priority and type with an ExtensionFactoryBuilder, and stores the built
 * result. The runtime runs that constructor before the first Create call.
 */
using System.Collections.Generic;
using Com.Altatro.ConfigSettings;
using Com.Altatro.Extension.Definition;

namespace Com.Altatro.ServiceFacade.Integration.Proxy
{
    internal sealed class MyExtensionFactory
    {
        private static IExtensionFactory g_extensionFactory = null;

        /// <summary>
        /// The constructor is private, so the class is used only through its static members.
        /// </summary>
        private MyExtensionFactory()
        {
        }

        static MyExtensionFactory()
        {
            g_extensionFactory = null;
            lock (typeof(MyExtensionFactory))
            {
                if (g_extensionFactory == null)
                {
                    // If reading the configuration or building the factory fails, the type
                    // initializer fails and every later Create call throws
                    // TypeInitializationException.
                    IList<ExtensionFactoryConfig> lst = AltatroConfigManager.Context.ExtensionConfig.ExtensionFactoryConfigList;
                    ExtensionFactoryBuilder builder = new ExtensionFactoryBuilder();
                    foreach (ExtensionFactoryConfig cfg in lst)
                    {
                        builder.AddExtensionFactoryType(cfg.Priority, cfg.FactoryType);
                    }
                    //创建拓展工厂
                    g_extensionFactory = builder.Build();
                }
            }
        }

        public static IRegTalkerExtension CreateRegTalkerExtension()
        {
            return g_extensionFactory.CreateRegTalkerExtension();
        }

        public static ICatalogExtension CreateCatalogExtension()
        {
            return g_extensionFactory.CreateCatalogExtension();
        }

        public static ITopicExtension CreateTopicExtension()
        {
            return g_extensionFactory.CreateTopicExtension();
        }

        public static IReplyExtension CreateReplyExtension()
        {
            return g_extensionFactory.CreateReplyExtension();
        }

        public static ILWordExtension CreateLWordExtension()
        {
            return g_extensionFactory.CreateLWordExtension();
        }
    }
}
