/*
 * Builds each Httpd facade by passing a newly made service proxy to its constructor, so every
 * Create call returns a fresh pair and nothing is shared between calls.
 */
using Com.Altatro.ConfigSettings;
using Com.Altatro.ServiceFacade.Integration.Proxy;

namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd {
    /// <summary>
    /// 服务器Http外观 -- 用于Http方式调用系统各功能的外观
    /// </summary>
    internal sealed class ServiceHttpdFactory {

        /// <summary>
        /// Private, and the class holds no state, so it is used only through its static Create
        /// methods.
        /// </summary>
        private ServiceHttpdFactory() {
        }

        #region create method
        public static RegTalkerServiceHttpd CreateRegTalkerService() {
            return new RegTalkerServiceHttpd(new RegTalkerServiceProxy());
        }


        public static CatalogServiceHttpd CreateCatalogService()
        {
            return new CatalogServiceHttpd(new CatalogServiceProxy());
        }


        public static TopicServiceHttpd CreateTopicService()
        {
            return new TopicServiceHttpd(new TopicServiceProxy());
        }


        public static ReplyServiceHttpd CreateReplyService()
        {
            return new ReplyServiceHttpd(new ReplyServiceProxy());
        }


        public static LWordServiceHttpd CreateLWordService()
        {
            return new LWordServiceHttpd(new LWordServiceProxy());
        }
        #endregion  
    }
}
