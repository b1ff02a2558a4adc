using Com.Altatro.ConfigSettings;
using Com.Altatro.ServiceFacade.Integration.Proxy;

namespace Com.Altatro.ForumStart.CodeLand.ServiceHttpd {
    /// <summary>
    /// 服务器Http外观 -- 用于Http方式调用系统各功能的外观
    /// </summary>
    internal sealed class ServiceHttpdFactory {

        private ServiceHttpdFactory() {
        }

        #region create method
        public static RegTalkerServiceHttpd CreateRegTalkerService() {
            RegTalkerServiceProxy serverProxy = new RegTalkerServiceProxy();
            RegTalkerServiceHttpd clientServiceHttp = new RegTalkerServiceHttpd(serverProxy);
            return clientServiceHttp;
        }


        public static CatalogServiceHttpd CreateCatalogService()
        {
            CatalogServiceProxy serverProxy = new CatalogServiceProxy();
            CatalogServiceHttpd clientServiceHttp = new CatalogServiceHttpd(serverProxy);
            return clientServiceHttp;
        }


        public static TopicServiceHttpd CreateTopicService()
        {
            TopicServiceProxy serverProxy = new TopicServiceProxy();
            TopicServiceHttpd clientServiceHttp = new TopicServiceHttpd(serverProxy);
            return clientServiceHttp;
        }


        public static ReplyServiceHttpd CreateReplyService()
        {
            ReplyServiceProxy serverProxy = new ReplyServiceProxy();
            ReplyServiceHttpd clientServiceHttp = new ReplyServiceHttpd(serverProxy);
            return clientServiceHttp;
        }


        public static LWordServiceHttpd CreateLWordService()
        {
            LWordServiceProxy serverProxy = new LWordServiceProxy();
            LWordServiceHttpd clientServiceHttp = new LWordServiceHttpd(serverProxy);
            return clientServiceHttp;
        }
        #endregion  
    }
}
