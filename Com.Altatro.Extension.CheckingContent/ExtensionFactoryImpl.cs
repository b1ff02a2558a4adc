using Com.Altatro.Extension.Definition;
using Com.Altatro.Extension.DummyImpl;
namespace Com.Altatro.Extension.CheckingContent
{
    /// <summary>
    /// Creates the content checks for topics, replies and guestbook messages, a new one per call;
    /// the other extensions stay null.
    /// </summary>
    public class ExtensionFactoryImpl : ExtensionDummyFactory
    {
        public override ITopicExtension CreateTopicExtension()
        {
            return new TopicExtensionImpl();
        }

        public override IReplyExtension CreateReplyExtension()
        {
            return new ReplyExtensionImpl();
        }

        public override ILWordExtension CreateLWordExtension()
        {
            return new LWordExtensionImpl();
        }
    }
}
