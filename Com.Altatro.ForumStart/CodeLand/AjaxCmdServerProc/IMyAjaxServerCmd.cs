/*
 * Defines one server-side Ajax command: InitFrom must first load it from the request's name-value
 * parameters, then GetResultText returns its result text.
 */
using Com.Altatro.Model.Msg;
using System.Collections.Specialized;

namespace Com.Altatro.ForumStart.CodeLand.AjaxCmdServerProc
{
    public interface IMyAjaxServerCmd
    {
        /// <summary>
        /// 根据请求命令参数，初始化。
        /// </summary>
        /// <param name="srcHash">请求命令参数集合</param>
        void InitFrom(NameValueCollection srcHash);

        /// <summary>
        /// 说明：获得针对请求命令的针对性结果格式（JSON：{key,text)。
        /// </summary>
        /// <returns></returns>
        string GetResultText();

    }
}
