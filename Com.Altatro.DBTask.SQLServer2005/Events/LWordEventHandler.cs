/*
 * Callback signature for LWordDBTaskImpl append and delete events.
 */
using Com.Altatro.Model.Msg;

namespace Com.Altatro.DBTask.SQLServer2005.Events
{
    public delegate void LWordEventHandler(LWordDBTaskImpl lwordDBTask, LWordEventArgs eventArgs);
}
