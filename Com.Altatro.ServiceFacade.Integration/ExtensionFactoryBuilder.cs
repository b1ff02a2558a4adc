/*
 * Collects extension factories, each under an integer priority, and combines them into one
 * ExtensionFamilyFactory.
 */
using System;
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.ServiceFacade.Integration.Extension.Family;
using Com.Altatro.Extension;


namespace Com.Altatro.ServiceFacade.Integration
{
    internal sealed class ExtensionFactoryBuilder
    {
        private SortedList<int, IExtensionFactory> m_extensionFactoryList = new SortedList<int, IExtensionFactory>();

        public ExtensionFactoryBuilder()
        { 
        }

        public void AddExtensionFactoryType(Type extensionFactoryType)
        {
            // Factories added without a priority all get 256.
            this.AddExtensionFactoryType(256, extensionFactoryType);
        }

        public void AddExtensionFactoryType(int priority, Type extensionFactoryType)
        {
            IExtensionFactory extensionFactory = (IExtensionFactory)Activator.CreateInstance(extensionFactoryType);
            // The factory is created before the Add. SortedList.Add throws ArgumentException on a
            // duplicate key, so no two factories may share a priority. For example, two calls to
            // the one-argument overload both use 256, and the second call throws.
            m_extensionFactoryList.Add(priority, extensionFactory);
        }

        public IExtensionFactory Build()
        {
            // SortedList.Values is in ascending key order. A factory added at priority 10
            // therefore comes before one added at 256.
            return new ExtensionFamilyFactory(m_extensionFactoryList.Values);
        }
    }
}
