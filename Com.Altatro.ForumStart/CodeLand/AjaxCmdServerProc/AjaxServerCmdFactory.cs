/*
 * Maps an Ajax command name to a new command object. Only "ExistsTalkerName" is recognized, and
 * any other name, null included, throws ArgumentOutOfRangeException.
 */
using System;

namespace Com.Altatro.ForumStart.CodeLand.AjaxCmdServerProc
{
    public sealed class AjaxServerCmdFactory
    {
        public static IMyAjaxServerCmd Create( string cmdName )
        {
            switch( cmdName )
            {
                case "ExistsTalkerName":
                    return new ExistsTalkerNameCmd();

                default:
                    throw new ArgumentOutOfRangeException( "无效的命令名称" );
            }
        }

        private AjaxServerCmdFactory()
        {
        }
    }
}
