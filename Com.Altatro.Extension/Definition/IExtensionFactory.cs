namespace Com.Altatro.Extension.Definition
{
    /// <summary>
    /// 用于创建各种扩展机制的工厂类型
    /// </summary>
    public interface IExtensionFactory
    {
        /// <summary>
        /// 创建“版块”的扩展
        /// </summary>
        /// <returns></returns>
        ICatalogExtension CreateCatalogExtension();

        /// <summary>
        /// 创建“主题”的扩展
        /// </summary>
        /// <returns></returns>
        ITopicExtension CreateTopicExtension();

        /// <summary>
        /// 创建“回复”的扩展
        /// </summary>
        /// <returns></returns>
        IReplyExtension CreateReplyExtension();

        /// <summary>
        /// 创建“注册用户”的扩展
        /// </summary>
        /// <returns></returns>
        IRegTalkerExtension CreateRegTalkerExtension();

        /// <summary>
        /// 创建“留言”的扩展
        /// </summary>
        /// <returns></returns>
        ILWordExtension CreateLWordExtension();
    }
}
