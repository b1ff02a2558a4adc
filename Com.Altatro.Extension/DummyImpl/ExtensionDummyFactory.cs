/*
 * Factory whose every create method returns null rather than one of the dummy extension classes.
 * Code obtaining extensions through it gets no extension object and must cope with null.
 */
namespace Com.Altatro.Extension.DummyImpl
{
    public class ExtensionDummyFactory : Definition.IExtensionFactory
    {
        #region IExtensionFactory Members

        public virtual Extension.Definition.ICatalogExtension CreateCatalogExtension()
        {
            // Virtual, so a subclass can return a real or dummy catalog extension instead of null.
            return null;
        }

        public virtual Extension.Definition.ITopicExtension CreateTopicExtension()
        {
            return null;
        }

        public virtual Extension.Definition.IReplyExtension CreateReplyExtension()
        {
            return null;
        }

        public virtual Extension.Definition.IRegTalkerExtension CreateRegTalkerExtension()
        {
            return null;
        }

        public virtual Extension.Definition.ILWordExtension CreateLWordExtension()
        {
            return null;
        }

        #endregion
    }
}
