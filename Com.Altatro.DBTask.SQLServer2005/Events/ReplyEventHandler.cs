/*
 * Callback signature receiving the raising ReplyDBTaskImpl and its arguments.
 */
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    public delegate void ReplyEventHandler(ReplyDBTaskImpl dbTask, ReplyEventArgs eventArgs);
}
