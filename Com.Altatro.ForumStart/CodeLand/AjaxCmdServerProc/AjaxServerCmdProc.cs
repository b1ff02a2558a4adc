/*
 * Dispatches one Ajax request. The request's CmdName value picks a command from
 * AjaxServerCmdFactory, the same name/value pairs initialise that command, and ProcessCmd returns
 * the command's result text.
 */
using System;
using System.Collections.Specialized;


namespace Com.Altatro.ForumStart.CodeLand.AjaxCmdServerProc {
    /// <summary>
    /// Ajax服务器命令处理类
    /// </summary>
    public class AjaxServerCmdProc {

        /// <summary>
        /// 处理 [name, value] 传来的各种request的数值对
        /// </summary>
        public string Process(NameValueCollection srcHash) {
            // A missing collection ends the request with an empty string instead of an exception.
            if (srcHash == null) {
                return "";
            }
            string cmdName = srcHash["CmdName"];
            IMyAjaxServerCmd ajaxCmd = AjaxServerCmdFactory.Create(cmdName);
            ajaxCmd.InitFrom(srcHash);
            return this.ProcessCmd(ajaxCmd);
        }


        /// <summary>
        /// 处理 Ajax 服务器命令
        /// </summary>
        public string ProcessCmd(IMyAjaxServerCmd ajaxCmd) {
            if (ajaxCmd == null) {
                throw new Exception("Ajax 命令为空");
            }
            return ajaxCmd.GetResultText();
        }
    }
}
