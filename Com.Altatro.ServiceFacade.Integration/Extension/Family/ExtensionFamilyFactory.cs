/*
 * Merges several extension factories into one. Each Create method asks every wrapped factory for
 * its extension of that kind and gathers the non-null results into a matching family object. The
 * returned family passes each hook to those extensions in the order their factories appear in the
 * list given to the constructor. Callers therefore get exactly one extension per kind, even when
 * no factory supplies one.
 */
using System.Collections.Generic;
using Com.Altatro.Extension.Definition;
using Com.Altatro.ConfigSettings;
using Com.Altatro.ServiceFacade;


namespace Com.Altatro.ServiceFacade.Integration.Extension.Family
{
    sealed class ExtensionFamilyFactory: IExtensionFactory
    {
        IList<IExtensionFactory> m_extensionFactoryList = null;

        /// <summary>
        /// Keeps the given list itself rather than a copy, so later changes to that list affect
        /// which factories are asked. A null list makes every Create method throw.
        /// </summary>
        internal ExtensionFamilyFactory(IList<IExtensionFactory> extensionFactoryList)
        {
            m_extensionFactoryList = extensionFactoryList;
        }

        public ICatalogExtension CreateCatalogExtension()
        {
            CatalogExtensionFamily extFamily = new CatalogExtensionFamily();
            ICatalogExtension ext = null;
            foreach (IExtensionFactory currFac in m_extensionFactoryList)
            {
                // A null result means this factory offers no catalog extension, so it is skipped
                // rather than added.
                if (null != (ext = currFac.CreateCatalogExtension())) extFamily.Add(ext);
            }
            // Always returns a family, possibly an empty one, so callers need no null check.
            return extFamily;
        }

        public ITopicExtension CreateTopicExtension()
        {
            TopicExtensionFamily extFamily = new TopicExtensionFamily();
            ITopicExtension ext = null;
            foreach (IExtensionFactory currFac in m_extensionFactoryList)
            {
                if (null != (ext = currFac.CreateTopicExtension())) extFamily.Add(ext);
            }
            return extFamily;
        }

        public IReplyExtension CreateReplyExtension()
        {
            ReplyExtensionFamily extFamily = new ReplyExtensionFamily();
            IReplyExtension ext = null;
            foreach (IExtensionFactory currFac in m_extensionFactoryList)
            {
                if (null != (ext = currFac.CreateReplyExtension())) extFamily.Add(ext);
            }
            return extFamily;
        }

        public IRegTalkerExtension CreateRegTalkerExtension()
        {
            RegTalkerExtensionFamily extFamily = new RegTalkerExtensionFamily();
            IRegTalkerExtension ext = null;
            foreach (IExtensionFactory currFac in m_extensionFactoryList)
            {
                if (null != (ext = currFac.CreateRegTalkerExtension())) extFamily.Add(ext);
            }
            return extFamily;
        }

        public ILWordExtension CreateLWordExtension()
        {
            LWordExtensionFamily extFamily = new LWordExtensionFamily();
            ILWordExtension ext = null;
            foreach (IExtensionFactory currFac in m_extensionFactoryList)
            {
                if (null != (ext = currFac.CreateLWordExtension())) extFamily.Add(ext);
            }
            return extFamily;
        }
    }
}
